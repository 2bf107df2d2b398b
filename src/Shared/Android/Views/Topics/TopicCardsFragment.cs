/*
 * Shows each topic's name and description with a switch for its follow state, and a tap runs the
 * topic's ToggleCommand. BindFragment subscribes to each topic's PropertyChanged, and a change to
 * any topic rebuilds every row on the UI thread.
 */
using System.Linq;
using Android.OS;
using Shared.Android.Infrastructure.Extensions;
using Shared.Core.Infrastructure.Commands;
using Shared.Core.ViewModels.Topics;

namespace Shared.Android.Views.Topics
{
    /// <summary>
    /// The topics with their follow state; a tap follows or unfollows one.
    /// </summary>
    public class TopicCardsFragment : BaseListFragment<TopicCardsViewModel>
    {
        protected override void BindFragment(Bundle savedInstanceState)
        {
            this.Adapter.Rows = this.ViewModel.Topics.ToList().Select(topic =>
            {
                // Removing the handler before adding it stops a repeated BindFragment from
                // subscribing the same topic twice.
                topic.PropertyChanged -= this.OnTopicChanged;
                topic.PropertyChanged += this.OnTopicChanged;
                // IsChecked comes from IsFollowing and is read only when rows are built, so the
                // switch changes only after a rebind.
                return new ListRow { Title = topic.Topic.Name, Details = topic.Topic.Description, IsChecked = topic.IsFollowing, Click = () => topic.ToggleCommand.TryExecute(null) };
            }).ToList();
            this.Adapter.NotifyDataSetChanged();
        }

        private void OnTopicChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            this.Activity.RunOnUiThreadIfNotDestroyed(() => this.BindFragment(null));
        }
    }
}
