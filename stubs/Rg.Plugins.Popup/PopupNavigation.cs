// Stand-in for Rg.Plugins.Popup's popup stack (PopupNavigation and the INavigation extensions): a real stack whose pages get Appearing/Disappearing; an animated close ends on the UI thread's next turn, as the animation would.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Events;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Rg.Plugins.Popup.Events
{
    public class PopupNavigationEventArgs : EventArgs
    {
        public PopupNavigationEventArgs(PopupPage page)
        {
            Page = page;
        }

        public PopupPage Page { get; }
    }
}

namespace Rg.Plugins.Popup.Services
{
    public interface IPopupNavigation
    {
        /// <summary>Raised after a page is pushed and has appeared.</summary>
        event EventHandler<PopupNavigationEventArgs> Pushed;

        /// <summary>The pages shown, bottom first; the last is on top.</summary>
        IReadOnlyList<PopupPage> PopupStack { get; }

        Task PushAsync(PopupPage page, bool animate = true);

        Task PopAsync(bool animate = true);

        Task PopAllAsync(bool animate = true);

        Task RemovePageAsync(PopupPage page, bool animate = true);
    }

    public static class PopupNavigation
    {
        public static IPopupNavigation Instance { get; } = new PopupNavigationImpl();

        /// <summary>The 1.x static form of <see cref="IPopupNavigation.PopAsync"/>.</summary>
        public static Task PopAsync(bool animate = true) => Instance.PopAsync(animate);
    }

    internal sealed class PopupNavigationImpl : IPopupNavigation
    {
        private readonly List<PopupPage> _stack = new List<PopupPage>();

        private readonly HashSet<PopupPage> _parented = new HashSet<PopupPage>();

        public event EventHandler<PopupNavigationEventArgs> Pushed;

        public IReadOnlyList<PopupPage> PopupStack => _stack.AsReadOnly();

        public Task PushAsync(PopupPage page, bool animate = true)
        {
            if (page == null)
            {
                return Task.FromException(new ArgumentNullException(nameof(page)));
            }
            if (_stack.Contains(page))
            {
                return Task.FromException(new InvalidOperationException("The popup is already shown; remove it before pushing it again."));
            }
            _stack.Add(page);
            if (page.Parent == null && Application.Current != null)
            {
                // Parent only gives resources; page.Navigation is led to the main page's navigation,
                // since a parent that is not a page does not wire it.
                page.Parent = Application.Current;
                _parented.Add(page);
                if (page.Navigation is NavigationProxy proxy && proxy.Inner == null && Application.Current.MainPage != null)
                {
                    proxy.Inner = Application.Current.MainPage.Navigation;
                }
            }
            page.SendAppearing();
            Pushed?.Invoke(this, new PopupNavigationEventArgs(page));
            return Task.CompletedTask;
        }

        public Task PopAsync(bool animate = true)
        {
            if (_stack.Count == 0)
            {
                return Task.FromException(new InvalidOperationException("No popup is shown."));
            }
            var page = _stack[_stack.Count - 1];
            return Close(() => Remove(page), animate);
        }

        public Task PopAllAsync(bool animate = true)
        {
            // Pages pushed by a Disappearing handler while this runs stay shown.
            var shown = new List<PopupPage>(_stack);
            return Close(() =>
            {
                for (int i = shown.Count - 1; i >= 0; i--)
                {
                    Remove(shown[i]);
                }
            }, animate);
        }

        public Task RemovePageAsync(PopupPage page, bool animate = true)
        {
            if (page == null || !_stack.Contains(page))
            {
                return Task.FromException(new InvalidOperationException("The popup is not shown."));
            }
            return Close(() => Remove(page), animate);
        }

        /// <summary>
        /// Runs the removal at once, or, when animated, once the caller's code has run on, as the
        /// closing animation would let it.
        /// </summary>
        private static Task Close(Action removal, bool animate)
        {
            if (!animate)
            {
                removal();
                return Task.CompletedTask;
            }
            var closed = new TaskCompletionSource<bool>();
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    removal();
                    closed.SetResult(true);
                }
                catch (Exception e)
                {
                    closed.SetException(e);
                }
            });
            return closed.Task;
        }

        private void Remove(PopupPage page)
        {
            if (!_stack.Remove(page))
            {
                return;
            }
            page.SendDisappearing();
            if (_parented.Remove(page))
            {
                page.Parent = null;
                if (page.Navigation is NavigationProxy proxy)
                {
                    proxy.Inner = null;
                }
            }
        }
    }
}

namespace Rg.Plugins.Popup.Extensions
{
    public static class NavigationExtension
    {
        public static Task PushPopupAsync(this INavigation sender, PopupPage page, bool animate = true) => PopupNavigation.Instance.PushAsync(page, animate);

        public static Task PopPopupAsync(this INavigation sender, bool animate = true) => PopupNavigation.Instance.PopAsync(animate);

        public static Task PopAllPopupAsync(this INavigation sender, bool animate = true) => PopupNavigation.Instance.PopAllAsync(animate);

        public static Task RemovePopupPageAsync(this INavigation sender, PopupPage page, bool animate = true) => PopupNavigation.Instance.RemovePageAsync(page, animate);
    }
}
