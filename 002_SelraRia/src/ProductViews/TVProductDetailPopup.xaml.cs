/*
 * Collects subscriber name, subscriber number, telephone number and, for the DSTV logo only, an
 * address, writing them into the TransactionSummary given to the constructor. On Continue, the
 * first empty required field gets focus and the popup stays open; otherwise the values are copied
 * and the popup closes. BindingContext is cleared when the page appears and on Cancel, and set to
 * "Completed" only after a successful Continue.
 */
using System;
using System.Collections.Generic;
using SelraRia.DataModel;
using SelraRia.Views;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;


namespace SelraRia.ProductViews
{
    public partial class TVProductDetailPopup : Rg.Plugins.Popup.Pages.PopupPage
    {
        PageLoader oPageLoader = new PageLoader();
        public List<ListItems> list = new List<ListItems>();
        public TransactionSummary mTransactionSummary = new TransactionSummary();
        public TVProductDetailPopup(TransactionSummary oTransactionSummary)
        {
            InitializeComponent();
            mTransactionSummary = oTransactionSummary;
        }

        async void ContinueHandle_Clicked(System.Object sender, System.EventArgs e)
        {
            if (string.IsNullOrEmpty(txtSubscriberName.Text))
            {
                txtSubscriberName.Focus();
                return;
            }
            if (string.IsNullOrEmpty(txtOtherNumber.Text))
            {
                txtOtherNumber.Focus();
                return;
            }
          
            if (string.IsNullOrEmpty(txtTelephoneNumber.Text))
            {
                txtTelephoneNumber.Focus();
                return;
            }
            // The address is required only when ProductLogo equals "DSTV.png"; for any other
            // product an empty address becomes "", replacing any earlier value.
            if (string.IsNullOrEmpty(txtAddress.Text))
            {
                if (mTransactionSummary.ProductLogo == "DSTV.png")
                {
                    txtAddress.Focus();
                    return;
                }
                else
                {
                    mTransactionSummary.SubscriberAddress = "";
                }

            }
            else
            {
                mTransactionSummary.SubscriberAddress = txtAddress.Text;
            }
         
            mTransactionSummary.PhoneNumber = txtTelephoneNumber.Text;
            mTransactionSummary.SubscriberNumber = txtOtherNumber.Text;
            mTransactionSummary.SubscriberName = txtSubscriberName.Text;
           
            // This marker is the one sign that the fields were accepted rather than cancelled.
            this.BindingContext ="Completed";
            await Navigation.PopPopupAsync(true);
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            this.BindingContext = null;
            OperatorLogo.Source = mTransactionSummary.ProductLogo;
            // Hiding first, then showing only for DSTV, keeps the field's visibility in step with
            // the address rule in ContinueHandle_Clicked.
            txtAddress.IsVisible = false;
            if (mTransactionSummary.ProductLogo == "DSTV.png")
            {
                txtAddress.IsVisible = true;
            }

        }
        void CancelHandle_Clicked(System.Object sender, System.EventArgs e)
        {
            this.BindingContext = null;
            Navigation.PopPopupAsync(true);
        }


    }

}
