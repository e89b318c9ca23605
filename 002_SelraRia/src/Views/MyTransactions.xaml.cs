/*
 * Shows a transactions page that fills its list with eight hard-coded entries in the constructor
 * and filters them by title as the user types in a search bar. The full list is kept in a field,
 * so each search starts from every entry rather than from the last result. The view is rebound to
 * either that full list or a filtered copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace SelraRia.Views
{
    public partial class MyTransactions : ContentPage
    {
        /// <summary>
        /// Holds every entry. The search handler only reads it, so clearing the search restores all
        /// items.
        /// </summary>
        List<ListItems> list = new List<ListItems>();
        public MyTransactions()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);

            DescriptionEntry.Text = "Vew your last 30 transactions below. For older transactions, please contact our support team at info@walletsupport.example";

            list.Add(new ListItems { Title = "Rewards Received", Description = "You have been rewarded with 0.02 maxiRand for purchasing", Date = DateTime.Now.Date });
            list.Add(new ListItems { Title = "Payment Message", Description = "You have been rewarded with 0.02 maxiRand for purchasing", Date = DateTime.Now.Date });

            // These entries are dated two days after today, so the list mixes two dates.
            list.Add(new ListItems { Title = "Rewards Received", Description = "You have been rewarded with 0.02 maxiRand for purchasing", Date = DateTime.Now.Date.AddDays(+2) });
            list.Add(new ListItems { Title = "Payment Message", Description = "You have been rewarded with 0.02 maxiRand for purchasing", Date = DateTime.Now.Date.AddDays(+2) });

            list.Add(new ListItems { Title = "Rewards Received", Description = "You have been rewarded with 0.02 maxiRand for purchasing", Date = DateTime.Now.Date });
            list.Add(new ListItems { Title = "Payment Message", Description = "You have been rewarded with 0.02 maxiRand for purchasing", Date = DateTime.Now.Date });

            list.Add(new ListItems { Title = "Rewards Received", Description = "You have been rewarded with 0.02 maxiRand for purchasing", Date = DateTime.Now.Date.AddDays(+2) });
            list.Add(new ListItems { Title = "Payment Message", Description = "You have been rewarded with 0.02 maxiRand for purchasing", Date = DateTime.Now.Date.AddDays(+2) });

            // Bound once here. Searching swaps ItemsSource instead of changing this list.
            WalletList.ItemsSource = list;


        }

        private void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.NewTextValue))
            {
                // Assigning null first ensures the view sees a new value even if ItemsSource
                // already holds this same list.
                WalletList.ItemsSource = null;
                WalletList.ItemsSource = list;


            }
            else
            {
                // Matching ignores case. For example, typing "pay" keeps the four "Payment
                // Message" entries and drops the four "Rewards Received" ones.
                var returnValue = list.Where(x => x.Title.ToLower().Contains(e.NewTextValue.ToLower())).ToList();
                WalletList.ItemsSource = null;
                WalletList.ItemsSource = returnValue;
            }
        }

    }



}
