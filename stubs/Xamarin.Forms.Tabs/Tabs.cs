// Stand-in for the Xamarin.Forms.Tabs plugin: a tab bar whose tabs can be tapped, and a view switcher that shows one child; no drawing.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Xamarin.Forms.Tabs
{
    /// <summary>A tab of a <see cref="TabHostView"/>, showing its Text; tapping it selects it.</summary>
    public class SimpleTab : Label
    {
    }

    /// <summary>A row of tabs; <see cref="SelectedIndexChanged"/> gets the index of the tab selected.</summary>
    public class TabHostView : Grid
    {
        /// <summary>
        /// Tapping a tab in TabHostView sets SelectedIndex to that tab's current position, which
        /// raises SelectedIndexChanged. ViewSwitcher makes only the child at its SelectedIndex
        /// visible, and redoes this whenever a child is added or the index changes. It raises
        /// ViewChanged only on index changes. Nothing is drawn here, and the colors and corner
        /// radius are only stored.
        /// </summary>
        public static readonly BindableProperty SelectedIndexProperty =
            BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(TabHostView), 0, BindingMode.TwoWay, propertyChanged: (b, o, n) => ((TabHostView)b).SelectedIndexChanged?.Invoke(b, (int)n));

        public static readonly BindableProperty SelectedColorProperty =
            BindableProperty.Create(nameof(SelectedColor), typeof(Color), typeof(TabHostView), Color.Default);

        public static readonly BindableProperty UnselectedColorProperty =
            BindableProperty.Create(nameof(UnselectedColor), typeof(Color), typeof(TabHostView), Color.Default);

        public static readonly BindableProperty CornerRadiusProperty =
            BindableProperty.Create(nameof(CornerRadius), typeof(double), typeof(TabHostView), 0d);

        public TabHostView()
        {
            Tabs.CollectionChanged += OnTabsChanged;
        }

        public event EventHandler<int> SelectedIndexChanged;

        public ObservableCollection<SimpleTab> Tabs { get; } = new ObservableCollection<SimpleTab>();

        public int SelectedIndex
        {
            get => (int)GetValue(SelectedIndexProperty);
            set => SetValue(SelectedIndexProperty, value);
        }

        public Color SelectedColor
        {
            get => (Color)GetValue(SelectedColorProperty);
            set => SetValue(SelectedColorProperty, value);
        }

        public Color UnselectedColor
        {
            get => (Color)GetValue(UnselectedColorProperty);
            set => SetValue(UnselectedColorProperty, value);
        }

        public double CornerRadius
        {
            get => (double)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }

        private void OnTabsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (SimpleTab tab in e.NewItems)
                {
                    var tap = new TapGestureRecognizer();
                    tap.Tapped += (s, a) => SelectedIndex = Tabs.IndexOf(tab);
                    tab.GestureRecognizers.Add(tap);
                }
            }
            Children.Clear();
            for (int i = 0; i < Tabs.Count; i++)
            {
                Children.Add(Tabs[i], i, 0);
            }
        }
    }

    public class ViewChangedArgs : EventArgs
    {
    }

    /// <summary>Shows only the child at <see cref="SelectedIndex"/>.</summary>
    public class ViewSwitcher : Grid
    {
        public static readonly BindableProperty SelectedIndexProperty =
            BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(ViewSwitcher), 0, propertyChanged: (b, o, n) => ((ViewSwitcher)b).OnSelectedIndexChanged());

        public event EventHandler<ViewChangedArgs> ViewChanged;

        public int SelectedIndex
        {
            get => (int)GetValue(SelectedIndexProperty);
            set => SetValue(SelectedIndexProperty, value);
        }

        protected override void OnChildAdded(Element child)
        {
            base.OnChildAdded(child);
            ShowSelected();
        }

        private void OnSelectedIndexChanged()
        {
            ShowSelected();
            ViewChanged?.Invoke(this, new ViewChangedArgs());
        }

        private void ShowSelected()
        {
            for (int i = 0; i < Children.Count; i++)
            {
                Children[i].IsVisible = i == SelectedIndex;
            }
        }
    }
}
