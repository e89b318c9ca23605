using SelraRia.Business;
using SelraRia.Connectivity.PspCore;
using SelraRia.Resources;
using SelraRia.Interface;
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
        #region Properties
        private bool properties_checked = false;
        #endregion

        #region Constructors
        public SalesPage()
        {
            InitializeComponent();
        }
        #endregion

        #region Layout
        private Button btnOption;
        private Button btnAmount;
        private BoxView boxAmount;
        private Button btnAmountPay;
        private BoxView boxAmountPay;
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

        #region Load page
        private async void GetProperties()
        {
            MainProperties MainProp = new MainProperties();

            // The flag is reset before the await. It turns true only after a successful response,
            // so it reads false while the call is pending or after it fails.
            properties_checked = false;

            //We get the properties and the response after it's done.
            Response response = await MainProp.Get();

            //If it's succeeded
            if (response.Success)
            {
                properties_checked = true;
            }
        }
        #endregion

        #region POS code
        /// <summary>
        /// Operators that cannot follow one another. add drops a second symbol in a row, and a lone
        /// symbol counts as amount 0.
        /// </summary>
        private List<object> symbols = new List<object> { "<", "↑", ">", "√", "÷", "×", "+" };
        private List<object> keyPad = new List<object> {
            '∇', "D", "E", '7', "8", "9", "-",
            '1', "2", "3", '4', "5", "6", "×",
            '.', "0", "+/-", '.', "0", "⌫", "="
        };
        private bool firstKey = true;
        private POSBusiness Business;

        virtual protected void InitPOS()
        {

            StakLibrary.Children.Add(new SalesLibrary());
            Business = POSBusiness.GetInstance();

            #region Pad

            for (double i = 0; i < keyPad.Count; i++)
            {
                // The position is taken as column i % 5, yet keyPad rows are 7 entries long. Each
                // stack is inserted at index x of StakKeyPad, so entries land before the amount
                // row and the key grid.
                double x = i % 5;
                double y = Math.Floor(i / 5);

                StackLayout stk = new StackLayout
                {
                    Margin = new Thickness { Left = 0, Right = 5, Top = 30, Bottom = 0 }
                };;

                // Char entries are placeholders. '∇' shows a calendar icon, and the others become
                // empty transparent buttons.
                if (keyPad[(int)i].GetType() == typeof(char))
                {
                    Button btnEmpty = new Button
                    {
                        WidthRequest = 50,
                        HeightRequest = 50,
                        BackgroundColor = Color.Transparent
                    };

                    if (keyPad[(int)i].ToString() == "∇")

                        stk.Children.Add(new IconImage
                        {
                            Icon = "fas-calendar-alt",
                            IconSize = 25,
                            IconColor = (Color)Application.Current.Resources["colorMidnightBlue"],
                            HorizontalOptions = LayoutOptions.Center,
                            VerticalOptions = LayoutOptions.Fill
                        });
                    else
                        stk.Children.Add(btnEmpty);
                }
                else
                {
                    Button btn = new Button
                    {
                        Text = keyPad[(int)i].ToString(),
                        FontSize = 23,
                        FontAttributes = FontAttributes.Bold,
                        WidthRequest = 35,
                        HeightRequest = 35,
                        BackgroundColor = Color.Transparent,
                        BorderWidth = 5,
                        TextColor = (Color)Application.Current.Resources["colorMidnightBlue"],
                    };

                    switch (keyPad[(int)i].ToString())
                    {
                        case "⌫":
                            btn.BorderColor = Color.Transparent;
                            // Building each key calls remove, add or equal with the key as input.
                            // These calls already change "last" and the basket totals while the
                            // pad is being drawn, so a button's text is the running expression,
                            // not the key label.
                            btn.Text = remove(0);
                            btn.BackgroundColor = (Color)Application.Current.Resources["colorKeypad"];
                            btn.BorderColor = Color.Gray;
                            break;
                        case "x":
                        case "×":
                        case "<":
                        case "↑":
                        case ">":
                        case "-":
                        case "+":
                        case "÷":
                            btn.Text = add(keyPad[(int)i].ToString(), 0);
                            btn.WidthRequest = 55;
                            btn.HeightRequest = 55;
                            btn.FontAttributes = FontAttributes.Bold;
                            break;
                        case "=":
                            btn.Text = equal(0);
                            btn.WidthRequest = 65;
                            btn.HeightRequest = 65;
                            btn.FontAttributes = FontAttributes.Bold;
                            break;
                        default:
                            btn.Text = add(keyPad[(int)i].ToString(), 0);
                            break;
                    }

                    stk.Children.Add(btn);



                }

                // Stacks are inserted at the front, so each later key at the same column pushes
                // the earlier ones down.
                StakKeyPad.Children.Insert((int)x, stk);
            }

            // The labels and basket count are refreshed from the stored basket after the pad is
            // built, which overwrites values left by the build-time key calls.
            decimal TotalAmount = Business.GetTotalOrderBasket();
            UpdateAmountFields(TotalAmount);
            UpdateOption();

            #endregion
        }

        private String last = "";

        /// <summary>
        /// Update AccountList
        /// </summary>
        private void UpdateAccountList()
        {
            if (Business != null)
            {

                List<ResellerModel> accountList = Business.GetResellerList();
                decimal reselleramount = 0;
                decimal totalCharge = Business.GetTotalOrderBasket();
                List<object> accountDataList = new List<object>();


                bool IsVisible = false;
                accountList.ForEach(delegate (ResellerModel resel)
                {
                    // If several accounts are flagged default, the last one in the list sets the
                    // limit. With none, the limit stays 0, so any positive total hides the default
                    // account.
                    if (resel.IsDefault)
                    {
                        reselleramount = resel.MonthlyLimit;
                    }
                });

                foreach (var item in accountList.ToList())
                {

                    // When the default reseller's monthly limit covers the basket total, every
                    // account is shown. Otherwise only the default account is hidden.
                    if (reselleramount >= totalCharge)
                    {
                        IsVisible = true;
                    }
                    else
                    {
                        if (item.IsDefault == false)
                        {
                            IsVisible = true;
                        }
                        else
                        {
                            IsVisible = false;
                        }
                    }

                    string AccountName = item.AccountName ?? "";
                    accountDataList.Add(new
                    {
                        ID_Reseller = item.ID_Reseller,
                        AccountName = AccountName,
                        Phone = item.Phone,
                        Product = item.Products,
                        ID_Outlet = item.Id_reseller_type,
                        Availability = (item.Availability == "Active" ? "Status: Available" : "Status: Unavailable"),
                        AvaibilityColor = (item.Availability == "Active" ? Color.Green : Color.Gray),
                        IsVisible = IsVisible,
                        IsDefault = item.IsDefault
                    });
                }


                // Dynamic access reads the properties of the anonymous objects. The default
                // accounts come first, then the rest by name, Z to A.
                var orderedAccountDataList = accountDataList.OrderByDescending(t => ((dynamic)t).IsDefault).ThenByDescending(t => ((dynamic)t).AccountName);

                AccountsList.ItemsSource = orderedAccountDataList;
            }
        }

        /// <summary>
        /// Update Amount
        /// </summary>
        /// <param name="TotalAmount"></param>
        private void UpdateAmountFields(Decimal TotalAmount)
        {
            // Both labels are null-checked, but each line writes to a different control. The
            // checks only hold because InitializeComponent creates all four controls.
            if (lblAmount != null) btnCharge.Text = string.Format("{0} - [ $ {1} ]", i18n.CONTINUE, TotalAmount.ToString("0.00"));
            if (lblNote != null) lblAmount.Text = string.Format("$ {0}", TotalAmount.ToString("0.00"));

        }

        /// <summary>
        /// Update Optoin
        /// </summary>
        private void UpdateOption()
        {
            if (Business != null)
            {
                var count = Business.GetCountOrderBasket().ToString();
                btnOption.Text = i18n.BASKET;
            }
        }

        /// <summary>
        /// Add
        /// </summary>
        /// <param name="number"></param>
        /// <param name="reselleramount"></param>
        /// <returns></returns>
        virtual protected String add(string number, decimal reselleramount)
        {
            switch (number)
            {
                case "x":
                case "×":
                    number = "x";
                    break;
                case "<":
                    number = "<<";
                    break;
                case ">":
                    number = ">>";
                    break;
                case "↑":
                    number = "^";
                    break;
            }


            // Appends the key to the running expression. A digit or other non-symbol is appended
            // once the expression is non-empty. A "." is appended only if the expression has no
            // dot yet and does not already end in one. A lone "0" is replaced outright by the new
            // key. A symbol that follows another symbol is dropped. A key after a trailing "."
            // replaces that dot. Example: "12" plus "5" gives "125"; "0" plus "7" gives "7".
            last += ((last != "" && !symbols.Contains(number)) || (number == "." && (last.Split('.').Length-1)==0 )&& last.Substring(last.Length - 1) != ".") ? number : last == "0" ? number : symbols.Contains(number) && symbols.Contains(last.Substring(last.Length - 1)) ? "" : last.Substring(last.Length - 1) == "." ? last.Remove(last.Length - 1)+ number : "";

            // Only a plain number is parsed here. An expression holding "^", "<<" or ">>", a lone
            // ".", "0" or a bare symbol counts as 0. Without this check, decimal.Parse would throw
            // on operator text.
            decimal totalAmount = (last != "" && last != "0" && last != "." && !symbols.Contains(last) && !last.Contains("^") && !last.Contains("<<") && !last.Contains(">>")) ? decimal.Parse(last) : 0;

            if (Business.LastOrderBasket != null )
            {
                // A reseller amount of -1 writes the plain parsed value straight into the last
                // basket line. The percentage branch below runs only for other values.
                if (reselleramount == -1 )
                {
                
                    Business.LastOrderBasket.Amount = totalAmount;
               
                }else if (last.Contains("^"))
                {    
                    decimal a;
                    decimal b;
                    var spl = last.Split('^');

                    // An empty side of the split, as in "50^" while the percent is still being
                    // typed, counts as 0 instead of throwing.
                    a = spl[0] != "" ? decimal.Parse(spl[0]) : 0;
                    b = spl[1] != "" ? decimal.Parse(spl[1]) : 0;

                    // "^" adds a percentage to the base. The base is rounded to 2 places, and
                    // a/100 is rounded to 4 places before being multiplied by b. Example: "200^15"
                    // gives 200.00 + 2.0000 × 15 = 230.00. If either side is zero or empty, the
                    // amount stays the base.
                    Business.LastOrderBasket.Amount = Decimal.Round((a), 2) + ((a > 0 && b > 0) ? (Decimal.Round((a / 100), 4) * b) : 0); ;
                    Business.LastOrderBasket.Quantity = 1;
                }
            }

            decimal TotalAmount = Business.GetTotalOrderBasket();

            UpdateAmountFields(TotalAmount);

            UpdateAccountList();

            return Regex.Replace(last.Replace("^", " + ").Replace("<<", " - ").Replace(">>", " + "), @"\s+", " ");
        }

        /// <summary>
        /// Remove
        /// </summary>
        /// <param name="reselleramount"></param>
        /// <returns></returns>
        public String remove(decimal reselleramount)
        {
            // Backspace drops the last char. Removing the final char leaves "0", never an empty
            // string, so the next key replaces it through the lone-"0" rule in add.
            if (last != "0") last = last.Length > 1 ? last.Remove(last.Length - 1) : "0";
            return add("=", reselleramount);
        }

        /// <summary>
        /// Equal
        /// </summary>
        /// <param name="reselleramount"></param>
        /// <returns></returns>
        virtual protected String equal(decimal reselleramount)
        {
            if (last == "") { return last; }

            string value = last;
            decimal output = 0;
            string sym = "";

            if (last.Contains("^"))
            {
                sym = "^";
            }
            else if (last.Contains("<<"))
            {
                sym = "<<";
            }
            else if (last.Contains(">>"))
            {
                sym = ">>";
            }

            // Expressions using the "<<" and ">>" forms, and anything that parses as a plain
            // decimal, skip the DataTable evaluator. Only infix text such as "12+3" reaches
            // Compute.
            if (!last.Contains("^") && !last.Contains("<<") && !last.Contains(">>") && !decimal.TryParse(last, out output))
            {
                var interpretor = new System.Data.DataTable();
                if (!string.IsNullOrWhiteSpace(sym))
                {
                    value = last.Contains("<<") ? last.Replace("<<", " - ") : last.Replace(">>", " + ");
                }
                // The Compute result goes through a "0.00" format and is parsed back, so the
                // output is rounded to 2 places. Example: "10/3" gives 3.33.
                output = Decimal.Parse(string.Format("{0:0.00}", interpretor.Compute(value, null)));

                last = output.ToString("0.00");
            }


            if (string.IsNullOrWhiteSpace(sym))
            {
                last = output.ToString("0.00");

            }
            else
            {
                // Splitting on sym[0] cuts only at the first char of the operator. For "<<" or
                // ">>" this means split[1] is an empty piece between the two chars.
                var split = value.Split(new char[] { sym[0] });

                // The " + 0" text is dropped before the percent part is parsed.
                split[1] = split[1].Replace(" + 0", "");

                decimal percent;

                if (string.IsNullOrWhiteSpace(value))
                {
                    percent = 0;
                }

                else if (sym == "^" && !decimal.TryParse(split[1], out percent))
                {
                    var interpretor = new System.Data.DataTable();
                    percent = Decimal.Parse(string.Format("{0:0.00}", interpretor.Compute(split[1], null)));
                    // The percentage is applied to output. The increase is added only when the
                    // percent is positive, and the total is rounded to 2 places.
                    output = Decimal.Round((output + (percent > 0 ? (output / 100) * percent : 0)), 2);
                }
                last = output.ToString("0.00");
                // After the operator expression collapses to a single number, add("=") runs to
                // push the total into the labels and the account list. "=" itself is not in
                // symbols and does not change a formatted number.
                return add("=", reselleramount);
            }

            return add("=", reselleramount);
        }
        #endregion

        #region Action Buttons
        /// <summary>
        /// Show options
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void ShowOptions(object sender, EventArgs e)
        {
            try
            {
                {
                    // The basket label is refreshed after the popup call returns, whether or not
                    // the call threw.
                    await Navigation.PushPopupAsync(new OptionsView());
                }
            }
            catch (Exception ex)
            {
                UI.Alert("Error", ex.Message, "OK");
            }
            UpdateOption();
        }

        /// <summary>
        /// Switch one
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SwitchOne(object sender, EventArgs e)
        {

            boxAmount.BackgroundColor = (Color)Application.Current.Resources["colorRed"];
            boxAmountPay.BackgroundColor = (Color)Application.Current.Resources["colorMidnightBlue"];
            StakKeyPad.IsVisible = true;
            StakLibrary.IsVisible = false;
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
            base.OnSizeAllocated(width, height);
        }
    }
}
