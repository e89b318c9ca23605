/*
 * Fills the popup's beneficiary list from the saved send-money beneficiaries whenever the page
 * appears. For each saved entry it looks up a flag image by country and builds a contact line. It
 * then copies the entry's fields into a list item, turning nulls into empty strings. Finally it
 * binds the accumulated list to the on-screen list view.
 */
using System;
using SelraRia.Helpers;
using SelraRia.Views;
using Plugin.Iconize;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.SendMoneyViews
{
    public partial class SendMoneyBenListPopup : Rg.Plugins.Popup.Pages.PopupPage
    {
        protected override async void OnAppearing()
        {
            base.OnAppearing();

            foreach (var s in Settings.Default.SendMoneyBeneficiaries)
            {
                string phone = s.PhoneNumber;
                var image = "";

                // The flag comes from the country whose Id equals CountryID. If several match, the
                // last one wins. With no country list or no match, the image stays an empty
                // string.
                if (Settings.Default.Countries != null)
                    foreach (var ci in Settings.Default.Countries)
                        if (ci.Id == s.CountryID)
                            image = ci.FlagImagePath;

                // For bank-account beneficiaries the contact line becomes the account number and
                // IBAN on two lines, so "12345" and "XX00" give "12345\nXX00". The PhoneNumber
                // field below still copies the original phone.
                if (s.ServiceName == "BankAccount")
                {
                    phone = s.AccountNumber + "\n" + s.IBAN;
                }

                // Title concatenation treats a null name as empty. Date is today with the time set
                // to midnight.
                list.Add(new ListItems
                {
                    ImageURL = image,
                    Title = s.FirstName + " " + s.LastName,
                    Description = s.PayerName + " : " + phone,
                    Extra1 = phone,
                    CountryID = s.CountryID,
                    CountryIsoCode = s.CountryIsoCode,
                    FirstName = s.FirstName == null ? "" : s.FirstName,
                    LastName = s.LastName == null ? "" : s.LastName,
                    Email = s.Email == null ? "" : s.Email,
                    PhoneNumber = s.PhoneNumber == null ? "" : s.PhoneNumber,
                    DateofBirth = s.DateofBirth == null ? "" : s.DateofBirth,
                    Nationality = s.Nationality == null ? "" : s.Nationality,
                    IdType = s.IdType == null ? "" : s.IdType,
                    IdNumber = s.IdNumber == null ? "" : s.IdNumber,
                    Address = s.Address == null ? "" : s.Address,
                    PostalCode = s.PostalCode == null ? "" : s.PostalCode,
                    Province = s.Province == null ? "" : s.Province,
                    City = s.City == null ? "" : s.City,
                    AccountNumber = s.AccountNumber == null ? "" : s.AccountNumber,
                    BranchNumber = s.BranchNumber == null ? "" : s.BranchNumber,
                    AccountType = s.AccountType == null ? "" : s.AccountType,
                    IBAN = s.IBAN == null ? "" : s.IBAN,
                    BIC = s.BIC == null ? "" : s.BIC,
                    SortCode = s.SortCode == null ? "" : s.SortCode,
                    IFSC = s.IFSC == null ? "" : s.IFSC,
                    CountryName = s.CountryName == null ? "" : s.CountryName,
                    PayerId = s.PayerId == null ? "" : s.PayerId,
                    PayerName = s.PayerName == null ? "" : s.PayerName,
                    ServiceId = s.ServiceId == null ? "" : s.ServiceId,
                    ServiceName = s.ServiceName == null ? "" : s.ServiceName,
                    Date = DateTime.Now.Date

                });
            }

            // Clearing ItemsSource first makes the view re-read the list even when it is the same
            // object as before, since assigning an identical value raises no change.
            AccountsList.ItemsSource = null;
            AccountsList.ItemsSource = list;
        }
    }
}
