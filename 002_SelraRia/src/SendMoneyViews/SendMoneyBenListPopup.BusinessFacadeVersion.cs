/*
 * Shows the saved beneficiaries in an animated popup with a search box, and reports the user's
 * choice to other pages through MessagingCenter. The constructor loads the list once from
 * App.BusinessFacade, keeps a full copy in holditems and binds a separate working collection to
 * AccountsList. Searching rebuilds that working collection from the copy. Picking a row sets
 * BenId, sends it under EventMessages.changeAccount and pops the page. The new button sends
 * EventMessages.newSelected with an empty string, and cancel only pops.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using SelraRia.BusinessModels;
using SelraRia.Customized.Abstraction;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Enums;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.SendMoneyViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SendMoneyBenListPopup : Rg.Plugins.Popup.Pages.PopupPage
    {
        string benId;
        ObservableCollection<Beneficiary> items;
        ObservableCollection<Beneficiary> holditems;

        /// <summary>
        /// Popup for picking a saved beneficiary; the chosen BenId is broadcast through
        /// MessagingCenter when a row is picked.
        /// </summary>
        public SendMoneyBenListPopup()
        {
            InitializeComponent();
            // Tapping outside the popup does not dismiss it.
            this.CloseWhenBackgroundIsClicked = false;
            var scaleAnimation = new ScaleAnimation
            {
                PositionIn = MoveAnimationOptions.Center,
                PositionOut = MoveAnimationOptions.Center,
                ScaleIn = 1.2,
                ScaleOut = 0.8,
                DurationIn = 400,
                DurationOut = 300,
                EasingIn = Easing.SinOut,
                EasingOut = Easing.SinIn,
                HasBackgroundAnimation = true
            };

            this.Animation = scaleAnimation;




            items = App.BusinessFacade.GetBeneficiaryList();
            // Filtering always rebuilds from this untouched copy, so clearing the search brings
            // back every loaded beneficiary rather than the last filtered subset.
            holditems = new ObservableCollection<Beneficiary>(items);
            AccountsList.ItemsSource = items;
        }
        public string BenId
        {
            get { return benId; }
            set
            {
                if (benId != value)
                {
                    benId = value;
                }
            }

        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // BenId is only set by a selection, so on the first appearance this broadcasts null.
            MessagingCenter.Send<SendMoneyBenListPopup, string>(this, EventMessages.changeAccount, BenId);
        }
        void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
            var filter = (sender as Entry).Text;

            if (string.IsNullOrWhiteSpace(filter))
                items = new ObservableCollection<Beneficiary>(holditems);
            else
            {
                // The match is a case-insensitive substring test on Title, so the filter "jo"
                // keeps both "John" and "MAJOR".
                items = new ObservableCollection<Beneficiary>
                  (holditems.Where(x => x.Title.ToLowerInvariant().Contains(filter.ToLowerInvariant())));
            }

            AccountsList.ItemsSource = items;
        }

        async void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {

            // Setting SelectedItem back to null below raises this handler again with a null item,
            // and this return ignores that second call.
            if (e.SelectedItem == null)
                return;
            else
            {
                var selected = e.SelectedItem as Beneficiary;

                BenId = selected.BeneficiaryId;
                MessagingCenter.Send<SendMoneyBenListPopup, string>(this, EventMessages.changeAccount, BenId);
                (sender as ListView).SelectedItem = null;

                await App.BusinessFacade.PopPage().ConfigureAwait(false);

            }

        }

        void NewHandle(object sender, EventArgs e)
        {
            MessagingCenter.Send<SendMoneyBenListPopup, string>(this, EventMessages.newSelected, "");
        }

        async void CancelHandle(object sender, EventArgs e)
        {
            await App.BusinessFacade.PopPage().ConfigureAwait(false);

        }
    }
}
