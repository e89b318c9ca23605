/*
 * Closes the popup when a list item is chosen, leaving that item as its binding context.
 */
using SelraRia.Views;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace SelraRia.SettingViews
{
    public partial class CountryPopup : PopupPage
    {
        private void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var selected = e.SelectedItem as ListItems;
            // A cleared selection or a non-ListItems item sets the context to null.
            BindingContext = selected;
            // Not awaited, so the handler returns before the animated close ends.
            Navigation.PopPopupAsync(true);
        }
    }
}
