using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Shared.Core.Infrastructure.DataStore;

namespace Shared.Core.ViewModels
{
    /// <summary>
    /// What every view model offers its view.
    /// </summary>
    public interface IViewModel
    {
        Guid UniqueId { get; }

        void Init(IDataStore dataStore);

        Task StartAsync();

        void OnDestroy();

        void OnTrimMemory();
    }

    public interface ITitleProvider
    {
        string Title { get; }
    }

    public interface ICanThrowErrors
    {
        ErrorContext ErrorContext { get; }
    }

    public interface ICanBeBusy
    {
        BusyContext BusyContext { get; }
    }

    public interface ISelectableViewModel
    {
        bool IsSelected { get; set; }
    }

    /// <summary>
    /// Base of the view models: identity, lifecycle hooks, error and busy state, and property
    /// change notification.
    /// </summary>
    public abstract class BaseViewModel : IViewModel, ICanThrowErrors, ICanBeBusy, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public Guid UniqueId { get; } = Guid.NewGuid();

        public ErrorContext ErrorContext { get; } = new ErrorContext();

        public BusyContext BusyContext { get; } = new BusyContext();

        public virtual void Init(IDataStore dataStore)
        {
        }

        public virtual Task StartAsync()
        {
            return Task.CompletedTask;
        }

        public virtual void OnDestroy()
        {
        }

        public virtual void OnTrimMemory()
        {
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// The error a view model met, with the action that retries it.
    /// </summary>
    public class ErrorContext
    {
        public event EventHandler Changed;

        public Exception Error { get; private set; }

        public Action Retry { get; private set; }

        public void SetError(Exception exception, Action retry = null)
        {
            this.Error = exception;
            this.Retry = retry;
            this.Changed?.Invoke(this, EventArgs.Empty);
        }

        public void ClearError()
        {
            this.SetError(null);
        }
    }

    /// <summary>
    /// Counts the operations in progress; busy while any is not done.
    /// </summary>
    public class BusyContext
    {
        private int count;

        public bool IsBusy => this.count > 0;

        public BusyToken SetBusy()
        {
            System.Threading.Interlocked.Increment(ref this.count);
            return new BusyToken(this);
        }

        /// <summary>
        /// One operation in progress; Done ends it once.
        /// </summary>
        public sealed class BusyToken
        {
            private BusyContext context;

            internal BusyToken(BusyContext context)
            {
                this.context = context;
            }

            public void Done()
            {
                var owner = System.Threading.Interlocked.Exchange(ref this.context, null);
                if (owner != null)
                {
                    System.Threading.Interlocked.Decrement(ref owner.count);
                }
            }
        }
    }
}
