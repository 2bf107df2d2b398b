namespace Shared.Core.Infrastructure.DataStore
{
    /// <summary>
    /// Holds the parameter of the latest navigation for the page it opens.
    /// </summary>
    public interface IDataStore
    {
        T GetNavigationParameter<T>() where T : class;

        void SetNavigationParameter(object parameter);
    }

    /// <summary>
    /// In-memory data store; a parameter of another type than asked reads as null.
    /// </summary>
    public class DataStore : IDataStore
    {
        private object navigationParameter;

        public T GetNavigationParameter<T>() where T : class
        {
            return this.navigationParameter as T;
        }

        public void SetNavigationParameter(object parameter)
        {
            this.navigationParameter = parameter;
        }
    }
}
