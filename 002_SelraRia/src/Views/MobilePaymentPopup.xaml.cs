using System;
using System.Linq;
using SelraRia.Effects;
using SelraRia.Resx;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MobilePaymentPopup
	{
		/// <summary>
		/// Continue writes the entered name and number into this summary object.
		/// </summary>
		public DataModel.TransactionSummary mTransactionSummary = new DataModel.TransactionSummary();

		/// <summary>
		/// SendTo picks the prompts: true asks for beneficiary details, false for payer details.
		/// </summary>
		public MobilePaymentPopup(DataModel.TransactionSummary oTransactionSummary, bool SendTo)
		{
			InitializeComponent();
			mTransactionSummary = oTransactionSummary;

			if (SendTo == true)
            {
				txtAccountName.Placeholder = AppResources.EnterBeneficiaryName;
				txtTelephoneNumber.Placeholder = AppResources.EnterTelephoneNumber;
            }
			else
            {
				txtAccountName.Placeholder = AppResources.EnterPayerName;
				txtTelephoneNumber.Placeholder = AppResources.EnterPayerTelephoneNumber;
			}
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			// BindingContext serves as the popup's result: it stays null unless Continue sets it
			// to "Continue" before closing.
			BindingContext = null;
			txtAccountName.Focus();
		}

		private async void ContinueHandle_Clicked(object sender, EventArgs e)
		{
			// Fields are checked in order; on the first blank one an error popup is shown, focus
			// moves to that field and this popup stays open.
			if (string.IsNullOrWhiteSpace(txtAccountName.Text))
			{
				string ErrorMessage = AppResources.AnAccountHolderNumberIsRequired;
				Device.BeginInvokeOnMainThread(async () => { await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage), true); });
				txtAccountName.Focus();
				return;
			}

			if (string.IsNullOrWhiteSpace(txtTelephoneNumber.Text))
			{
				string ErrorMessage = AppResources.AnAccountNumberIsRequired;
				Device.BeginInvokeOnMainThread(async () => { await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage), true); });
				txtTelephoneNumber.Focus();
				return;
			}

			mTransactionSummary.BeneficiaryName = txtAccountName.Text;
			mTransactionSummary.BeneficiaryNumber = txtTelephoneNumber.Text;
			// Marks the result as confirmed before popping, so Continue can be told from Cancel by
			// BindingContext.
			BindingContext = "Continue";
			await Navigation.PopPopupAsync(true);
		}

		private async void CancelHandle_Clicked(object sender, EventArgs e)
		{
			// Clears the result so closing counts as not confirmed.
			BindingContext = null;
			await Navigation.PopPopupAsync(true);
		}

		private async void AddContactHandle_Clicked(object sender, EventArgs e)
		{
			try
			{
				var contact = await Contacts.PickContactAsync();
				// A null contact means nothing was picked; the fields are left unchanged.
				if (contact == null)
				{
					return;
				}

				var displayName = contact.DisplayName;
				var phones = contact.Phones;

				txtAccountName.Text = displayName;
                // Uses the contact's first phone entry with all spaces removed.
                string strPhoneNumber = phones.FirstOrDefault().PhoneNumber.Replace(" ", "").Trim();
				// Keeps the last nine characters behind a leading 0, e.g. "+256 772 123456"
				// becomes "+256772123456", then "0772123456"; shorter numbers are used as they
				// are.
				if (strPhoneNumber.Length >= 9)
					txtTelephoneNumber.Text = "0" + strPhoneNumber.Substring(strPhoneNumber.Length - 9);
                else
					txtTelephoneNumber.Text = strPhoneNumber;

			}
			catch (Exception ex)
			{
			}
		}
	}
}
