/*
 * Shows a popup with two choices; each click handler closes the popup with animation and stores a
 * string naming the chosen option as the page's binding context.
 */
namespace SelraRia.Views
{
	using Rg.Plugins.Popup.Pages;
	using Rg.Plugins.Popup.Services;
	using Rg.Plugins.Popup.Animations.Base;
	using Rg.Plugins.Popup.Animations;
	using System;
	using SelraRia;
	using Plugin.Iconize;

	public partial class CountryChoicePopup : PopupPage
    {
		public CountryChoicePopup ()
		{
			InitializeComponent ();
		}
		void MyCountry_Clicked(object sender, EventArgs e)
		{
			PopupNavigation.PopAsync(true);
			// The close is not awaited, so this value is set while the popup may still be
			// animating away.
			BindingContext = "MyCountry";
		}

		void OtherCountry_Clicked(object sender, EventArgs e)
		{
			PopupNavigation.PopAsync(true);
			BindingContext = "OtherCountry";
		}

	}
}
