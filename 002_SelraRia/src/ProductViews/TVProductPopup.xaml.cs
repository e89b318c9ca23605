/*
 * Shows a popup of choices; each click handler closes the topmost popup with animation and then
 * stores that button's fixed text label as this page's BindingContext.
 */
using System;
using Rg.Plugins.Popup.Pages;

namespace SelraRia.ProductViews
{
    public partial class TVProductPopup : PopupPage
    {
        public TVProductPopup()
        {
            InitializeComponent();

        }
        void canalplus_Clicked(System.Object sender, System.EventArgs e)
        {
            // PopAsync is not awaited, so the label below is assigned just after the animated
            // close starts, not after it finishes.
            Rg.Plugins.Popup.Services.PopupNavigation.PopAsync(true);
            this.BindingContext = "Canal+";
        }
        void dstv_Clicked(System.Object sender, System.EventArgs e)
        {
            Rg.Plugins.Popup.Services.PopupNavigation.PopAsync(true);
            this.BindingContext = "DSTV";
        }
        void startimes_Clicked(System.Object sender, System.EventArgs e)
        {
            Rg.Plugins.Popup.Services.PopupNavigation.PopAsync(true);
            this.BindingContext = "StarTimes";
        }
        void bleusat_Clicked(System.Object sender, System.EventArgs e)
        {
            Rg.Plugins.Popup.Services.PopupNavigation.PopAsync(true);
            this.BindingContext = "BleuSat";
        }
        void easytv_Clicked(System.Object sender, System.EventArgs e)
        {
            // Follows the same close-then-label pattern as every handler above, with its own
            // label.
            Rg.Plugins.Popup.Services.PopupNavigation.PopAsync(true);
            this.BindingContext = "EasyTV";
        }
    }
}
