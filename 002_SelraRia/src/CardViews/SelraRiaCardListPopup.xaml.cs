/*
 * Shows a searchable popup list of saved cards and hands the user's choice back through the
 * popup's BindingContext. OnAppearing builds the list from Settings.Default.UserSelraRiaCards, and
 * the search bar filters it by title. Selecting a card, cancelling or adding a new card each sets
 * BindingContext to an item or null, then closes the popup, so the caller reads BindingContext
 * once the popup is gone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelraRia.DataModel;
using SelraRia.Helpers;
using SelraRia.Resx;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.CardViews {
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SelraRiaCardListPopup : Rg.Plugins.Popup.Pages.PopupPage {

		private Views.PageLoader oPageLoader = new Views.PageLoader();
		/// <summary>
		/// Filled by OnAppearing; the search filter always works from this full list.
		/// </summary>
		public List<Views.ListItems> list = new List<Views.ListItems>();
		public TransactionSummary mTransactionSummary = new TransactionSummary();

		public SelraRiaCardListPopup(TransactionSummary oTransactionSummary) {
			try {
				InitializeComponent();
				mTransactionSummary = oTransactionSummary;
			} catch (Exception ex) {
				Settings.Default.ShowError(ex.Message);
			}
		}

		/// <summary>
		/// Case-insensitive substring match on Title, so "ann" matches "Joanna"; empty text
		/// restores the full list. Setting ItemsSource to null first makes the ListView rebind.
		/// </summary>
		void SearchBar_TextChanged(object sender, TextChangedEventArgs e) {
			if (string.IsNullOrEmpty(e.NewTextValue)) {
				AccountsList.ItemsSource = null;
				AccountsList.ItemsSource = list;
			} else {
				List<Views.ListItems> matchList = list.Where(x => x.Title.ToLower().Contains(e.NewTextValue.ToLower())).ToList();
				AccountsList.ItemsSource = null;
				AccountsList.ItemsSource = matchList;
			}
		}

		protected override void OnAppearing() {
			try {
				base.OnAppearing();
                var JSON = Settings.Default.UserSelraRiaCards;
                foreach ( var item in JSON ){
                    // CardNumber is split on '|', so "1234 | Visa" gives Extra1 "1234" and Extra4
                    // "Visa". A value with no '|' throws at item1[1], and the catch then skips the
                    // remaining cards and the ItemsSource assignment.
                    var item1 = ((string)item.CardNumber).Split( '|' );
                    var item2 = item1[0].Trim();
                    var item3 = item1[1].Trim();
                    list.Add( new Views.ListItems {
						ImageURL = "",
						Title = item.BeneficiaryName,
						Description = item2 + " | " + item3,
						Extra1 = item2,
						Extra2 = item.BeneficiaryNumber,
						Extra4 = item3,
						Extra3 = item.UserID,
						Extra5 = "",
                        Date = DateTime.Now.Date
					} );
				}
				AccountsList.ItemsSource = null;
				AccountsList.ItemsSource = list;
			} catch ( Exception ex ) {
                var message = ex.Message;
			}
		}

		void OnItemSelected(object sender, SelectedItemChangedEventArgs e) {
			try {
				var item = e.SelectedItem as Views.ListItems;
				// The chosen item is left in BindingContext so the caller can read it after the
				// pop.
				BindingContext = item;
				this.Navigation.PopPopupAsync();
			} catch (Exception ex) {
				Settings.Default.ShowError(ex.Message);
			}
		}

		void CancelHandle(object sender, EventArgs e) {
			try {
				// Null BindingContext tells the caller nothing was chosen.
				BindingContext = null;
				this.Navigation.PopPopupAsync();
			} catch (Exception ex) {
				Settings.Default.ShowError(ex.Message);
			}
		}

		async void NewHandle(object sender, EventArgs e) {
			try {
				var oSelraRiaCardPopup = new SelraRiaCardPopup(mTransactionSummary);
				// A non-null BindingContext on the child popup means a card was entered. The item
				// is built from mTransactionSummary, which was passed to the child; Extra3 holds
				// CardNumber here, where saved cards hold UserID.
				oSelraRiaCardPopup.Disappearing += async (sender3, e3) => {
					if (oSelraRiaCardPopup.BindingContext != null) {
						var item = new Views.ListItems {
							ImageURL = "",
							Title = mTransactionSummary.BeneficiaryName,
							Description = mTransactionSummary.CardNumber + " | " + mTransactionSummary.CardDesc,
							Extra1 = mTransactionSummary.CardNumber,
							Extra2 = mTransactionSummary.BeneficiaryNumber,
							Extra4 = mTransactionSummary.CardDesc,
							Extra3 = mTransactionSummary.CardNumber,
							Extra5 = ""
						};
						BindingContext = item;
					} else {
						BindingContext = null;
					}
					Device.BeginInvokeOnMainThread(async () => {
						await this.Navigation.PopPopupAsync();
					});
				};
                await this.Navigation.PushPopupAsync( oSelraRiaCardPopup );
			} catch (Exception ex) {
				Settings.Default.ShowError(ex.Message);
			}
		}
    }
}
