using System;
using System.Linq;
using System.Threading.Tasks;
using Shared.Core.Infrastructure;
using Shared.Core.Infrastructure.Collections;
using Shared.Core.Infrastructure.Localization;
using Shared.Core.ViewModels.Content;

namespace Shared.Core.ViewModels
{
    /// <summary>
    /// A view model made of pages, one of them current.
    /// </summary>
    public interface IHubViewModel
    {
        event EventHandler PagesUpdated;

        ObservableCollectionWithRange<IViewModel> Pages { get; }

        IViewModel CurrentPage { get; set; }
    }

    /// <summary>
    /// Hub whose pages are created once, on the first start, by the subclass.
    /// </summary>
    public abstract class BaseHubViewModel : BaseViewModel, IHubViewModel, ITitleProvider
    {
        public event EventHandler PagesUpdated;

        public ObservableCollectionWithRange<IViewModel> Pages { get; } = new ObservableCollectionWithRange<IViewModel>();

        public IViewModel CurrentPage { get; set; }

        public virtual string Title => string.Empty;

        public override async Task StartAsync()
        {
            await base.StartAsync();
            if (this.Pages.Count == 0)
            {
                this.Pages.AppendRange(this.CreatePages());
                this.CurrentPage = this.Pages.FirstOrDefault();
            }

            this.PagesUpdated?.Invoke(this, EventArgs.Empty);
        }

        protected abstract IViewModel[] CreatePages();

        /// <summary>
        /// A service's card page, titled with the service's short name.
        /// </summary>
        protected static T CreateCardsPage<T>(string serviceId) where T : BaseCardsViewModel
        {
            var page = Locator.Instance.Resolve<T>();
            page.Title = Locator.Instance.Resolve<IStrings>().GetString(serviceId + "_service_short_name");
            return page;
        }
    }
}
