// Stand-in for the phone's renderers: the part of their work the app's logic rests on (Appearing/Disappearing, alerts answered, web pages loaded).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Events;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Phone
{
    /// <summary>A DisplayAlert or DisplayPromptAsync the app showed, and the answer the phone gave: an alert's first button, a prompt cancelled.</summary>
    public sealed class PhoneAlert
    {
        /// <summary>"Alert" or "Prompt".</summary>
        public string Kind { get; internal set; }

        public string Title { get; internal set; }

        public string Message { get; internal set; }

        /// <summary>The buttons in screen order (accept before cancel).</summary>
        public IReadOnlyList<string> Buttons { get; internal set; }

        /// <summary>The button pressed (a prompt: null, as it is cancelled).</summary>
        public string Answer { get; internal set; }

        public override string ToString() => Kind + ": " + Title + " / " + Message + " [" + string.Join(", ", Buttons) + "] -> " + (Answer ?? "(none)");
    }

    /// <summary>
    /// What the phone's renderers do that the app relies on: pages get Appearing/Disappearing as they
    /// come and go (main page, navigation stack, modals), pages are marked as shown on a platform so
    /// their alerts go out, alerts are answered, and web views load their source.
    /// </summary>
    internal sealed class PhoneScreen
    {
        private static readonly FieldInfo HasAppearedField = typeof(Page).GetField("_hasAppeared", BindingFlags.Instance | BindingFlags.NonPublic);

        private readonly Application _app;
        private readonly List<NavigationPage> _navigationPages = new List<NavigationPage>();
        private readonly List<WebView> _webViews = new List<WebView>();
        private Page _shownRoot;

        public PhoneScreen(Application app)
        {
            _app = app;
        }

        public List<PhoneAlert> Alerts { get; } = new List<PhoneAlert>();

        public bool Started { get; private set; }

        public void Attach()
        {
            _app.PropertyChanging += OnAppPropertyChanging;
            _app.PropertyChanged += OnAppPropertyChanged;
            _app.ModalPushing += OnModalPushing;
            _app.ModalPushed += OnModalChanged;
            _app.ModalPopped += OnModalChanged;
            _app.DescendantAdded += OnDescendantAdded;
            _app.DescendantRemoved += OnDescendantRemoved;
            PopupNavigation.Instance.Pushed += OnPopupPushed;
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, OnAlert);
            MessagingCenter.Subscribe<Page, PromptArguments>(this, Page.PromptSignalName, OnPrompt);
            Show(_app.MainPage);
        }

        public void Detach()
        {
            _app.PropertyChanging -= OnAppPropertyChanging;
            _app.PropertyChanged -= OnAppPropertyChanged;
            _app.ModalPushing -= OnModalPushing;
            _app.ModalPushed -= OnModalChanged;
            _app.ModalPopped -= OnModalChanged;
            _app.DescendantAdded -= OnDescendantAdded;
            _app.DescendantRemoved -= OnDescendantRemoved;
            PopupNavigation.Instance.Pushed -= OnPopupPushed;
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
            MessagingCenter.Unsubscribe<Page, PromptArguments>(this, Page.PromptSignalName);
            foreach (var navigationPage in _navigationPages)
            {
                Unhook(navigationPage);
            }
            _navigationPages.Clear();
            foreach (var webView in _webViews)
            {
                webView.PropertyChanged -= OnWebViewPropertyChanged;
            }
            _webViews.Clear();
        }

        /// <summary>The window is up: from now on the page on top is shown.</summary>
        public void Start()
        {
            Started = true;
            Refresh();
        }

        /// <summary>The app goes to the background: nothing is shown until <see cref="Resume"/>.</summary>
        public void Pause(bool sendDisappearing)
        {
            Started = false;
            if (sendDisappearing)
            {
                _shownRoot?.SendDisappearing();
            }
        }

        /// <summary>The app is back in front: the page on top (perhaps a new one) is shown again.</summary>
        public void Resume(bool sendAppearing)
        {
            Started = true;
            var before = _shownRoot;
            Refresh();
            if (sendAppearing && _shownRoot == before)
            {
                _shownRoot?.SendAppearing();
            }
        }

        public static bool HasAppeared(Page page) => page != null && (bool)HasAppearedField.GetValue(page);

        /// <summary>The page at the root of what is shown: the top modal, else the main page.</summary>
        private Page Root()
        {
            var modals = _app.NavigationProxy.ModalStack;
            return modals.Count > 0 ? modals[modals.Count - 1] : _app.MainPage;
        }

        /// <summary>
        /// Makes the shown root match the top modal or main page. A Disappearing handler may navigate
        /// again; the nested call then shows the newest root and this one does not re-show a stale one.
        /// </summary>
        private void Refresh()
        {
            if (!Started)
            {
                return;
            }
            var root = Root();
            if (root == _shownRoot)
            {
                return;
            }
            var old = _shownRoot;
            _shownRoot = root;
            old?.SendDisappearing();
            if (_shownRoot == root)
            {
                root?.SendAppearing();
            }
        }

        /// <summary>A page joins the screen: mark it (and what it holds) as on a platform, and follow its navigation.</summary>
        private void Show(Element element)
        {
            if (element == null)
            {
                return;
            }
            if (element is Page page)
            {
                page.IsPlatformEnabled = true;
            }
            if (element is WebView webView && !_webViews.Contains(webView))
            {
                _webViews.Add(webView);
                webView.PropertyChanged += OnWebViewPropertyChanged;
                Load(webView);
            }
            if (element is NavigationPage navigationPage && !_navigationPages.Contains(navigationPage))
            {
                _navigationPages.Add(navigationPage);
                Hook(navigationPage);
            }
            if (element is Page)
            {
                foreach (var child in ((IElementController)element).LogicalChildren.OfType<Page>())
                {
                    Show(child);
                }
            }
        }

        private void Hook(NavigationPage navigationPage)
        {
            INavigationPageController controller = navigationPage;
            controller.PushRequested += OnPushRequested;
            controller.PopRequested += OnPopRequested;
            controller.RemovePageRequested += OnPopRequested;
            navigationPage.PoppedToRoot += OnPoppedToRoot;
        }

        private void Unhook(NavigationPage navigationPage)
        {
            INavigationPageController controller = navigationPage;
            controller.PushRequested -= OnPushRequested;
            controller.PopRequested -= OnPopRequested;
            controller.RemovePageRequested -= OnPopRequested;
            navigationPage.PoppedToRoot -= OnPoppedToRoot;
        }

        private void OnPushRequested(object sender, NavigationRequestedEventArgs e)
        {
            // The navigation page has already made the new page its top one.
            var navigationPage = (NavigationPage)sender;
            Show(e.Page);
            if (HasAppeared(navigationPage))
            {
                var pages = ((INavigationPageController)navigationPage).Pages.ToList();
                var below = pages.Count > 1 ? pages[pages.Count - 2] : null;
                below?.SendDisappearing();
                if (navigationPage.CurrentPage == e.Page)
                {
                    e.Page.SendAppearing();
                }
            }
        }

        private void OnPopRequested(object sender, NavigationRequestedEventArgs e)
        {
            // Raised while the page is still on the stack; the page below it comes to the top.
            var navigationPage = (NavigationPage)sender;
            var pages = ((INavigationPageController)navigationPage).Pages.ToList();
            bool wasTop = pages.Count > 1 && pages[pages.Count - 1] == e.Page;
            e.Page.SendDisappearing();
            if (wasTop && HasAppeared(navigationPage))
            {
                pages[pages.Count - 2].SendAppearing();
            }
        }

        private void OnPoppedToRoot(object sender, NavigationEventArgs e)
        {
            var navigationPage = (NavigationPage)sender;
            if (e is PoppedToRootEventArgs popped)
            {
                foreach (var page in popped.PoppedPages)
                {
                    page.SendDisappearing();
                }
            }
            if (HasAppeared(navigationPage))
            {
                navigationPage.RootPage.SendAppearing();
            }
        }

        private void OnAppPropertyChanging(object sender, PropertyChangingEventArgs e)
        {
            if (e.PropertyName == nameof(Application.MainPage) && _app.MainPage is NavigationPage navigationPage)
            {
                Unhook(navigationPage);
                _navigationPages.Remove(navigationPage);
            }
        }

        private void OnAppPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Application.MainPage))
            {
                Show(_app.MainPage);
                Refresh();
            }
        }

        private void OnModalPushing(object sender, ModalPushingEventArgs e) => Show(e.Modal);

        private void OnModalChanged(object sender, ModalEventArgs e) => Refresh();

        private void OnDescendantAdded(object sender, ElementEventArgs e) => Show(e.Element);

        private void OnDescendantRemoved(object sender, ElementEventArgs e)
        {
            if (e.Element is WebView webView && _webViews.Remove(webView))
            {
                webView.PropertyChanged -= OnWebViewPropertyChanged;
            }
        }

        private void OnWebViewPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == WebView.SourceProperty.PropertyName)
            {
                Load((WebView)sender);
            }
        }

        /// <summary>
        /// A shown web view loads its source as a phone's does, later on the UI thread: Navigating (which may cancel),
        /// then Navigated with Success or Failure. HTML loads; a URL loads over HTTP if it answers, and as the phone
        /// is offline but for this machine, only loopback hosts (the API stand-in's pages) do. A load under way ends
        /// with its Navigated even if the view has gone meanwhile.
        /// </summary>
        private static async void Load(WebView webView)
        {
            var source = webView.Source;
            if (source == null)
            {
                return;
            }
            await Task.Yield();
            string url = source is UrlWebViewSource urlSource ? urlSource.Url : (source as HtmlWebViewSource)?.BaseUrl;
            var navigating = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, source, url);
            webView.SendNavigating(navigating);
            if (navigating.Cancel)
            {
                return;
            }
            var result = source is UrlWebViewSource ? await Fetch(url) : WebNavigationResult.Success;
            webView.SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, source, url, result));
        }

        private static async Task<WebNavigationResult> Fetch(string url)
        {
            if (!Uri.TryCreate(url, UriKind.Absolute, out var uri) || !uri.IsLoopback || !uri.Scheme.StartsWith("http", StringComparison.Ordinal))
            {
                return WebNavigationResult.Failure;
            }
            try
            {
                using (await PhonePlatformServices.Http.GetAsync(uri))
                {
                    return WebNavigationResult.Success;
                }
            }
            catch (Exception e) when (e is HttpRequestException || e is TaskCanceledException)
            {
                return WebNavigationResult.Failure;
            }
        }

        private void OnPopupPushed(object sender, PopupNavigationEventArgs e) => Show(e.Page);

        private void OnAlert(Page page, AlertArguments arguments)
        {
            var buttons = new List<string>();
            if (arguments.Accept != null)
            {
                buttons.Add(arguments.Accept);
            }
            buttons.Add(arguments.Cancel);
            var alert = new PhoneAlert { Kind = "Alert", Title = arguments.Title, Message = arguments.Message, Buttons = buttons, Answer = buttons[0] };
            Alerts.Add(alert);
            arguments.SetResult(arguments.Accept != null);
        }

        private void OnPrompt(Page page, PromptArguments arguments)
        {
            var alert = new PhoneAlert { Kind = "Prompt", Title = arguments.Title, Message = arguments.Message, Buttons = new[] { arguments.Accept, arguments.Cancel } };
            Alerts.Add(alert);
            arguments.SetResult(alert.Answer);
        }
    }
}
