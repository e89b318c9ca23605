/*
 * Builds the sales page in code as a grid of four rows: a title, a basket bar, a KEYPAD/LIBRARY
 * switch, and a content row. A charge button sits in a footer below the grid. Its controls are
 * wired to click and tap handlers, and the fields below keep the controls those handlers update.
 */
using Plugin.Iconize;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xamarin.Forms;
using ZXing.Net.Mobile.Forms;

namespace SelraRia.POSViews
{
    public partial class SalesPage : ContentPage
    {
        #region Layout
        private Button btnOption;
        private Button btnAmount;
        private BoxView boxAmount;
        private Button btnAmountPay;
        private BoxView boxAmountPay;
        /// <summary>
        /// StakKeyPad and StakLibrary are both added to grid row 3, so they share the same cell and
        /// overlap.
        /// </summary>
        private StackLayout StakKeyPad;
        private Label lblNote;
        private Label lblAmount;
        private StackLayout StakLibrary;
        private ListView AccountsList;
        private Button btnCharge;

        /// <summary>
        /// Builds the page layout
        /// </summary>
        private void InitializeComponent()
        {
            Color colorBlue = Color.FromHex("#272E58");
            Color colorRed = Color.FromHex("#911A1E");
            Color colorLight = Color.FromHex("#E8ECF8");

            ControlTemplate = (ControlTemplate)Application.Current.Resources["POSPageTemplate"];
            BackgroundColor = Color.FromHex("#E0DEE1");

            Grid grdMain = new Grid
            {
                RowSpacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            grdMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grdMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grdMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grdMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            #region Header
            Label lblTitle = new Label
            {
                Text = "POS",
                TextColor = Color.White,
                FontSize = 30,
                Margin = new Thickness(10, 0, 0, 10),
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            grdMain.Children.Add(lblTitle, 0, 0);

            btnOption = new Button
            {
                FontSize = 25,
                Text = "Basket [ 0 ]",
                FontAttributes = FontAttributes.Bold,
                TextColor = colorBlue,
                Margin = new Thickness(10, 0)
            };
            btnOption.Clicked += ShowOptions;

            TapGestureRecognizer basketTap = new TapGestureRecognizer();
            basketTap.Tapped += ShowOptions;

            IconImage icnBasket = new IconImage
            {
                Icon = "fas-shopping-basket",
                IconSize = 25,
                IconColor = colorBlue,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            icnBasket.GestureRecognizers.Add(basketTap);

            StackLayout stkOptions = new StackLayout
            {
                Margin = new Thickness(0),
                Padding = new Thickness(10),
                BackgroundColor = Color.White,
                Opacity = 0.7,
                Orientation = StackOrientation.Horizontal,
                Children = { btnOption, icnBasket }
            };
            grdMain.Children.Add(stkOptions, 0, 1);
            #endregion

            #region Switch
            btnAmount = new Button
            {
                FontAttributes = FontAttributes.Bold,
                Text = "KEYPAD",
                TextColor = colorRed,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Button))
            };
            btnAmount.Clicked += SwitchOne;

            boxAmount = new BoxView
            {
                BackgroundColor = colorRed,
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(0)
            };

            btnAmountPay = new Button
            {
                Text = "LIBRARY",
                TextColor = colorBlue,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Button))
            };
            btnAmountPay.Clicked += SwitchTwo;

            boxAmountPay = new BoxView
            {
                BackgroundColor = colorBlue,
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(0)
            };

            Grid grdSwitch = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            grdSwitch.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
            grdSwitch.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            grdSwitch.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grdSwitch.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1) });
            grdSwitch.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            grdSwitch.Children.Add(new StackLayout
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Spacing = 0,
                Children = { btnAmount, boxAmount }
            }, 0, 0);

            grdSwitch.Children.Add(new StackLayout
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Spacing = 0,
                Children = { btnAmountPay, boxAmountPay }
            }, 2, 0);

            StackLayout stkSwitch = new StackLayout
            {
                Margin = new Thickness(0),
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children = { grdSwitch }
            };
            Grid.SetRow(stkSwitch, 1);

            StackLayout stkSwitchBar = new StackLayout
            {
                Margin = new Thickness(0),
                Padding = new Thickness(10, 0, 0, 0),
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children = { stkSwitch }
            };
            grdMain.Children.Add(stkSwitchBar, 0, 2);
            #endregion

            #region Keypad
            lblNote = new Label
            {
                Margin = new Thickness(20, 10, 20, 10),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                FontSize = 25,
                Text = "",
                TextColor = colorBlue
            };

            lblAmount = new Label
            {
                Margin = new Thickness(20, 10, 20, 10),
                HorizontalOptions = LayoutOptions.End,
                HorizontalTextAlignment = TextAlignment.End,
                FontSize = 25,
                Text = "0.00",
                TextColor = colorRed,
                FontAttributes = FontAttributes.Bold
            };

            StackLayout stkAmount = new StackLayout
            {
                Padding = new Thickness(0),
                Margin = new Thickness(0),
                Orientation = StackOrientation.Horizontal,
                BackgroundColor = colorLight,
                VerticalOptions = LayoutOptions.Start,
                Children = { lblNote, lblAmount }
            };

            Grid grdKeys = new Grid
            {
                Padding = new Thickness(20, 0, 20, 0),
                ColumnSpacing = 5,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            for (int c = 0; c < 3; c++)
                grdKeys.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            for (int r = 0; r < 4; r++)
                grdKeys.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            Button CreateKey(string text, EventHandler handler)
            {
                Button key = new Button
                {
                    FontSize = 30,
                    Text = text,
                    TextColor = colorBlue,
                    HeightRequest = 30
                };
                key.Clicked += handler;
                return key;
            }

            for (int n = 1; n <= 9; n++)
                grdKeys.Children.Add(CreateKey(n.ToString(), OnSelectNumber), (n - 1) % 3, (n - 1) / 3);

            grdKeys.Children.Add(CreateKey("C", OnDelete), 0, 3);
            grdKeys.Children.Add(CreateKey("0", OnSelectNumber), 1, 3);

            TapGestureRecognizer addTap = new TapGestureRecognizer();
            addTap.Tapped += AddToBasket;

            IconImage icnAdd = new IconImage
            {
                Icon = "fas-plus-circle",
                IconSize = 35,
                IconColor = colorRed
            };
            icnAdd.GestureRecognizers.Add(addTap);
            grdKeys.Children.Add(icnAdd, 2, 3);

            StakKeyPad = new StackLayout
            {
                Padding = new Thickness(0),
                Margin = new Thickness(0),
                Children = { stkAmount, grdKeys }
            };
            grdMain.Children.Add(StakKeyPad, 0, 3);
            #endregion

            #region Library
            Button btnAddProduct = new Button
            {
                WidthRequest = 150,
                MinimumHeightRequest = 40,
                Text = "Add Product",
                BackgroundColor = colorRed,
                BorderRadius = 25,
                HeightRequest = 50
            };
            btnAddProduct.Clicked += AddProduct;

            Button btnManageProducts = new Button
            {
                WidthRequest = 150,
                MinimumHeightRequest = 40,
                Text = "Manage Products",
                BackgroundColor = Color.FromHex("#233158"),
                BorderRadius = 25,
                HeightRequest = 50
            };
            btnManageProducts.Clicked += ManageProduct;

            Grid grdLibrary = new Grid
            {
                VerticalOptions = LayoutOptions.StartAndExpand,
                Margin = new Thickness(10)
            };
            grdLibrary.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grdLibrary.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grdLibrary.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            grdLibrary.Children.Add(btnAddProduct, 0, 0);
            grdLibrary.Children.Add(btnManageProducts, 1, 0);

            StackLayout stkLibraryButtons = new StackLayout
            {
                Spacing = 0,
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                BackgroundColor = colorLight,
                Children = { grdLibrary }
            };

            StackLayout stkLibraryHeader = new StackLayout
            {
                Padding = new Thickness(0),
                Margin = new Thickness(0),
                BackgroundColor = colorLight,
                VerticalOptions = LayoutOptions.Start,
                Children = { stkLibraryButtons }
            };

            AccountsList = new ListView
            {
                HeightRequest = 100,
                SeparatorVisibility = SeparatorVisibility.None,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HasUnevenRows = true
            };
            AccountsList.ItemTapped += OnItemSelected;
            AccountsList.ItemTemplate = new DataTemplate(new AccountItemTemplate { root = this }.LoadDataTemplate);

            ScrollView scrAccounts = new ScrollView
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Content = AccountsList
            };

            StakLibrary = new StackLayout
            {
                Padding = new Thickness(0),
                Margin = new Thickness(0),
                Children = { stkLibraryHeader, scrAccounts }
            };
            grdMain.Children.Add(StakLibrary, 0, 3);
            #endregion

            #region Footer
            btnCharge = new Button
            {
                Text = "Charge - $ 0.00",
                Margin = new Thickness(20, 5, 20, 10),
                VerticalOptions = LayoutOptions.EndAndExpand,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Button)),
                BackgroundColor = colorBlue,
                BorderRadius = 25,
                HeightRequest = 50
            };
            Grid.SetColumnSpan(btnCharge, 3);
            btnCharge.Clicked += ContinueHandle_Clicked;

            StackLayout stkFooter = new StackLayout
            {
                VerticalOptions = LayoutOptions.End,
                Children = { btnCharge }
            };
            #endregion

            Content = new StackLayout
            {
                Children = { grdMain, stkFooter }
            };
        }
        #endregion

        /// <param name="btn"></param>
        virtual public void AddButtonAction(ref Button btn)
        {
        }

        /// <summary>
        /// Base OnSizeAllocated
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        virtual protected void OnSizeAllocated(double width, double height)
        {
            // Passes the size straight to the base page, adding no sizing of its own.
            base.OnSizeAllocated(width, height);
        }
    }
}
