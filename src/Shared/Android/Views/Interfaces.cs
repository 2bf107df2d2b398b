using System;

namespace Shared.Android.Views
{
    /// <summary>
    /// An activity that shows fragments in its content area.
    /// </summary>
    public interface ICanChangeContent
    {
        BaseFragment ChangeContent(Type newFragmentType);
    }

    /// <summary>
    /// A fragment made of tabs.
    /// </summary>
    public interface IHubFragment
    {
        void NavigateToFirstTab();
    }

    /// <summary>
    /// A fragment told when the screen rotates.
    /// </summary>
    public interface INotifyOrientationChange
    {
        void OnOrientationChanged();
    }

    /// <summary>
    /// A fragment told when it becomes the current content.
    /// </summary>
    public interface INotifyNavigatedTo
    {
        void OnNavigatedTo();
    }
}
