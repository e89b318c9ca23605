// Stand-in for the phone that runs the app: starts it headless and lets a caller use it as a user would.
using System;
using System.Collections.Generic;
using System.Linq;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using AppCompat = Xamarin.Forms.PlatformConfiguration.AndroidSpecific.AppCompat;

namespace Phone
{
    /// <summary>
    /// One phone running one app. Xamarin.Forms keeps its platform in statics, so one host runs at a
    /// time: starting another closes the last. The app's UI work runs on the caller's thread, inside
    /// the host's calls (<see cref="Run"/>, <see cref="Click"/>, ...); each call returns once the app
    /// is idle (no queued UI work, no async void handler still running, e.g. waiting on the API).
    /// </summary>
    public sealed partial class PhoneHost
    {
        private static PhoneHost _current;

        private readonly MainLoop _loop = new MainLoop();
        private readonly PhonePlatformServices _services;
        private PhoneScreen _screen;

        private PhoneHost()
        {
            _services = new PhonePlatformServices(_loop);
        }

        /// <summary>How long the host's calls wait for the app to become idle.</summary>
        public static TimeSpan Timeout { get; set; } = TimeSpan.FromSeconds(30);

        public Application App { get; private set; }

        /// <summary>DisplayAlert / DisplayPromptAsync calls, oldest first, with the answers given.</summary>
        public IReadOnlyList<PhoneAlert> Alerts => _screen.Alerts;

        /// <summary>URIs the app opened (Device.OpenUri), oldest first.</summary>
        public IReadOnlyList<Uri> OpenedUris => _services.OpenedUris;

        /// <summary>
        /// The page the user sees: the top popup, else the top modal, else the main page (for a
        /// navigation or tabbed page, its current page).
        /// </summary>
        public Page CurrentPage
        {
            get
            {
                var popups = PopupNavigation.Instance.PopupStack;
                if (popups.Count > 0)
                {
                    return popups[popups.Count - 1];
                }
                var modals = App.NavigationProxy.ModalStack;
                return Shown(modals.Count > 0 ? modals[modals.Count - 1] : App.MainPage);
            }
        }

        /// <summary>Sets up Xamarin.Forms on this phone, creates the app with <paramref name="createApp"/> and starts it as a phone would.</summary>
        public static PhoneHost Launch(Func<Application> createApp)
        {
            _current?.Close();
            var host = new PhoneHost();
            _current = host;
            Device.PlatformServices = host._services;
            Device.Info = new PhoneDeviceInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            Device.SetFlags(new List<string>());
            DependencyService.Register<ISystemResourcesProvider, PhoneSystemResources>();
            host._loop.Run(() =>
            {
                host.App = createApp();
                Application.Current = host.App;
                host._screen = new PhoneScreen(host.App);
                host._screen.Attach();
                host.App.SendStart();
                host._screen.Start();
            });
            host.WaitIdle();
            return host;
        }

        /// <summary>Runs <paramref name="action"/> on the UI thread, then waits until the app is idle.</summary>
        public void Run(Action action)
        {
            _loop.Run(action);
            WaitIdle();
        }

        /// <summary>Runs queued UI work until no work is queued and no async void handler is running.</summary>
        public void WaitIdle()
        {
            WaitFor(() => _loop.Operations == 0 && !_loop.HasWork);
        }

        /// <summary>Runs queued UI work until <paramref name="condition"/> holds; throws TimeoutException otherwise.</summary>
        public void WaitFor(Func<bool> condition)
        {
            var end = DateTime.UtcNow + Timeout;
            while (true)
            {
                _loop.Run(null);
                if (condition())
                {
                    return;
                }
                if (DateTime.UtcNow > end)
                {
                    var page = CurrentPage;
                    throw new TimeoutException("The phone waited in vain; it shows " + page?.GetType().Name + ": " + string.Join(" | ", VisibleTexts(page)));
                }
                _loop.WaitForWork(TimeSpan.FromMilliseconds(20));
            }
        }

        /// <summary>Moves the phone's clock on, firing the Device.StartTimer timers that fall due; then waits until idle.</summary>
        public int PassTime(TimeSpan time)
        {
            int fired = _services.PassTime(time);
            WaitIdle();
            return fired;
        }

        /// <summary>
        /// The user leaves the app: as Xamarin.Forms on Android does by default, the page shown gets
        /// Disappearing (unless the app turned SendDisappearingEventOnPause off), then Application.OnSleep runs.
        /// </summary>
        public void Sleep() => Run(() =>
        {
            _screen.Pause(AppCompat.Application.GetSendDisappearingEventOnPause(App));
            App.SendSleep();
        });

        /// <summary>The user comes back: Application.OnResume runs, then the page on top gets Appearing (unless SendAppearingEventOnResume is off).</summary>
        public void Resume() => Run(() =>
        {
            App.SendResume();
            _screen.Resume(AppCompat.Application.GetSendAppearingEventOnResume(App));
        });

        /// <summary>Presses a button the user can see.</summary>
        public void Click(Button button)
        {
            CheckUsable(button);
            Run(() => ((IButtonController)button).SendClicked());
        }

        /// <summary>Taps a view: its own tap gesture recognizers fire, else those of the nearest parent that has some.</summary>
        public void Tap(View view)
        {
            CheckUsable(view);
            for (Element element = view; element != null; element = element.Parent)
            {
                if (element is View target)
                {
                    var taps = target.GestureRecognizers.OfType<TapGestureRecognizer>().ToList();
                    if (taps.Count > 0)
                    {
                        Run(() =>
                        {
                            foreach (var tap in taps)
                            {
                                tap.SendTapped(target);
                            }
                        });
                        return;
                    }
                }
            }
            throw new InvalidOperationException(view.GetType().Name + " does not answer a tap.");
        }

        /// <summary>Types into an entry or editor (the whole new text).</summary>
        public void Type(InputView input, string text)
        {
            CheckUsable(input);
            Run(() => input.Text = text);
        }

        /// <summary>Taps the row of <paramref name="item"/> in a list (ItemTapped, then ItemSelected if it was not selected).</summary>
        public void Pick(ListView list, object item)
        {
            CheckUsable(list);
            var items = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            int index = items.ListProxy.IndexOf(item);
            if (index < 0)
            {
                throw new InvalidOperationException("The list does not show that item.");
            }
            Run(() => ((IListViewController)list).NotifyRowTapped(index, items[index]));
        }

        /// <summary>Elements of type T on the current page, in tree order; hidden ones (IsVisible false, or inside one) only when asked.</summary>
        public IEnumerable<T> FindAll<T>(bool includeHidden = false) where T : Element => Walk(CurrentPage, !includeHidden).OfType<T>();

        /// <summary>The texts a user sees on an element's shown part, in tree order.</summary>
        public static IEnumerable<string> VisibleTexts(Element root) => Walk(root, true).SelectMany(TextsOf).Where(t => !string.IsNullOrWhiteSpace(t));

        /// <summary>The texts an element itself shows: a label's text or spans, a button's text, an entry's text or else its placeholder, a picker's choice or else its title, a cell's texts.</summary>
        public static IEnumerable<string> TextsOf(Element element)
        {
            switch (element)
            {
                case Label label:
                    yield return label.FormattedText != null ? string.Concat(label.FormattedText.Spans.Select(s => s.Text)) : label.Text;
                    break;
                case Button button:
                    yield return button.Text;
                    break;
                case Entry entry:
                    yield return string.IsNullOrEmpty(entry.Text) ? entry.Placeholder : entry.Text;
                    break;
                case Editor editor:
                    yield return string.IsNullOrEmpty(editor.Text) ? editor.Placeholder : editor.Text;
                    break;
                case SearchBar searchBar:
                    yield return string.IsNullOrEmpty(searchBar.Text) ? searchBar.Placeholder : searchBar.Text;
                    break;
                case Picker picker:
                    yield return picker.SelectedIndex >= 0 && picker.SelectedIndex < picker.Items.Count ? picker.Items[picker.SelectedIndex] : picker.Title;
                    break;
                case DatePicker datePicker:
                    yield return datePicker.Date.ToString(datePicker.Format);
                    break;
                case TextCell textCell:
                    yield return textCell.Text;
                    yield return textCell.Detail;
                    break;
                case EntryCell entryCell:
                    yield return entryCell.Label;
                    yield return string.IsNullOrEmpty(entryCell.Text) ? entryCell.Placeholder : entryCell.Text;
                    break;
                case SwitchCell switchCell:
                    yield return switchCell.Text;
                    break;
            }
        }

        /// <summary>An element and what it holds, in tree order (list rows and table cells included); shownOnly skips hidden subtrees.</summary>
        public static IEnumerable<Element> Walk(Element root, bool shownOnly)
        {
            if (root == null || (shownOnly && root is VisualElement visual && !visual.IsVisible))
            {
                yield break;
            }
            yield return root;
            foreach (var child in ChildrenOf(root))
            {
                foreach (var element in Walk(child, shownOnly))
                {
                    yield return element;
                }
            }
        }

        private static IEnumerable<Element> ChildrenOf(Element element)
        {
            switch (element)
            {
                case ListView list:
                    return ListChildren(list);
                case TableView table:
                    return table.Root?.SelectMany(section => section).Cast<Element>() ?? Enumerable.Empty<Element>();
                case ViewCell cell:
                    return cell.View != null ? new Element[] { cell.View } : Enumerable.Empty<Element>();
                default:
                    return ((IElementController)element).LogicalChildren.ToList();
            }
        }

        private static IEnumerable<Element> ListChildren(ListView list)
        {
            var controller = (IListViewController)list;
            if (controller.HeaderElement != null)
            {
                yield return controller.HeaderElement;
            }
            var items = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            for (int i = 0; i < items.Count; i++)
            {
                yield return items[i];
                if (list.IsGroupingEnabled)
                {
                    var group = items.GetGroup(i);
                    for (int j = 0; j < group.Count; j++)
                    {
                        yield return group[j];
                    }
                }
            }
            if (controller.FooterElement != null)
            {
                yield return controller.FooterElement;
            }
        }

        private static Page Shown(Page page) => page is IPageContainer<Page> container && container.CurrentPage != null ? Shown(container.CurrentPage) : page;

        private static void CheckUsable(VisualElement element)
        {
            if (element == null)
            {
                throw new ArgumentNullException(nameof(element), "Nothing to use: the element was not found on the page.");
            }
            for (Element e = element; e != null; e = e.Parent)
            {
                if (e is VisualElement visual && (!visual.IsVisible || !visual.IsEnabled))
                {
                    throw new InvalidOperationException(element.GetType().Name + " is hidden or disabled; a user cannot use it.");
                }
            }
        }

        /// <summary>Takes the app off the screen: its popups are closed and the phone stops answering for it.</summary>
        public void Close()
        {
            if (_current == this)
            {
                _current = null;
            }
            // Off the screen first, so pages the closing uncovers get no Appearing (and open no
            // loader); the popups' own Disappearing handlers may open others, which close too.
            _screen?.Detach();
            for (int i = 0; i < 10 && PopupNavigation.Instance.PopupStack.Count > 0; i++)
            {
                _loop.Run(() => PopupNavigation.Instance.PopAllAsync(false));
            }
        }
    }
}
