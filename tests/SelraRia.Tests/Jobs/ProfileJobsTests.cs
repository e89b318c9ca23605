/*
 * End-to-end tests drive the app's profile screens through an AppSession: each test starts a
 * session with a stored device key, logs in, opens a screen by tapping menu cells or icons, then
 * checks the page shown and the records kept in app.State, such as uploads, stored file bytes and
 * user fields. The form tests share one pattern: fill the fields, queue a photo with NextPhoto so
 * the camera returns it on the next shot, and tap Continue. ContinueShows checks that an
 * incomplete form shows a given error and that Ok returns to the same form, and Submit checks the
 * success message. Network steps set NetworkLost around one Continue or tap, check for an error
 * popup with no loader, then clear it and retry.
 */
using System;
using System.IO;
using System.Linq;
using Plugin.Iconize;
using Plugin.Media;
using Plugin.Share;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;
using R = SelraRia.Resx.AppResources;

namespace SelraRia.Tests.Jobs
{
    /// <summary>KYC documents, M-Secure, profile picture, invite, contact, help and about, agents.</summary>
    public class ProfileJobsTests
    {
        /// <summary>
        /// Both KYC icons start as close-circles; after each successful submit that icon turns dark
        /// orange, and at the end the user's two verification levels both read Pending.
        /// </summary>
        [Fact]
        public void KycProofOfAddressAndIdDocumentUploadAndTurnPending()
        {
            using var app = AppSession.Start(("DeviceKey", "DK-SIPHO-PHONE"));
            app.LogIn("sipho@example.com", "1111");
            OpenMenu(app);
            TapCell(app, "KYC (FICA)");
            Assert.Equal("ion-ios-close-circle", app.Named<IconImage>("imgProof").Icon);
            Assert.Equal("ion-ios-close-circle", app.Named<IconImage>("imgID").Icon);

            // Proof of address: picker index 0 is stored as the document type "Utility bill", and
            // the street, city and postal code are joined with commas into the document number, as
            // checked below.
            app.Phone.Tap(app.Named<IconImage>("imgProof"));
            Assert.IsType<KYCViews.FICAProofPopup>(app.Page);
            app.Phone.Run(() => app.Named<Picker>("picker").SelectedIndex = 0);
            app.Phone.Type(app.Named<Entry>("txtStreetAddress"), "12 Vilakazi Street");
            app.Phone.Type(app.Named<Entry>("txtStreetCity"), "Soweto");
            app.Phone.Type(app.Named<Entry>("txtPostalCode"), "1804");
            var photo = TakePhoto(app, R.TakeDocumentPicture);
            // The first Continue runs with the network lost: an error popup shows without the
            // loader, and after Ok the same filled form is submitted again once the network is
            // back.
            app.NetworkLost = true;
            app.Click(R.@continue);
            Assert.IsType<Views.ErrorMessagePopup>(app.Page);
            Assert.False(app.LoaderShown);
            app.Click(R.Ok);
            app.NetworkLost = false;
            Submit(app);
            Assert.Equal(Color.DarkOrange, app.Named<IconImage>("imgProof").IconColor);

            app.Phone.Tap(app.Named<IconImage>("imgID"));
            Assert.IsType<KYCViews.FICAIDPopup>(app.Page);
            app.Phone.Run(() => app.Named<Picker>("picker").SelectedItem = "Passport");
            app.Phone.Type(app.Named<Entry>("txtDocumentNumber"), "A1234567");
            TakePhoto(app, R.TakeDocumentPicture);
            Submit(app);
            Assert.Equal(Color.DarkOrange, app.Named<IconImage>("imgID").IconColor);

            // The two uploads are told apart only by UploadType, and each Single fails if there is
            // not exactly one match; a stored file is looked up by the last path segment of its
            // URL, and its bytes must equal the photo written by NextPhoto.
            var sipho = User(app, "sipho@example.com");
            var proof = app.State.Uploads.Single(u => u.UploadType == "Proof of Address");
            var id = app.State.Uploads.Single(u => u.UploadType != "Proof of Address");
            Assert.Equal(("Utility bill", "12 Vilakazi Street,Soweto,1804"), (proof.DocumentType, proof.DocumentNumber));
            Assert.Equal(("Passport", "A1234567"), (id.DocumentType, id.DocumentNumber));
            Assert.Equal(File.ReadAllBytes(photo), app.State.Files[proof.Files["DocumentPicture"].Split('/').Last()]);
            Assert.Equal(("Pending", "Pending"), (sipho.VerificationLevelID, sipho.VerificationLevelProofResidence));
        }

        /// <summary>
        /// For this user the ID icon is already green while proof of address is missing;
        /// ContinueShows checks each missing piece in turn, and at the end no upload has been
        /// stored.
        /// </summary>
        [Fact]
        public void KycStatusShowsTheProfileLevelsAndEachFormChecksTypeNumberAndPhoto()
        {
            using var app = AppSession.Start(("DeviceKey", "DK-THANDI-PHONE"));
            app.LogIn("thandi@example.com", "1234");
            OpenMenu(app);
            TapCell(app, "KYC (FICA)");
            Assert.Equal(Color.Green, app.Named<IconImage>("imgID").IconColor);
            Assert.Equal("ion-ios-close-circle", app.Named<IconImage>("imgProof").Icon);

            app.Phone.Tap(app.Named<IconImage>("imgProof"));
            // With no type picked, the proof form first asks for the document type; once a type is
            // picked it asks for the picture, and Cancel then leaves the form.
            ContinueShows(app, R.IDDocumentType);
            app.Phone.Run(() => app.Named<Picker>("picker").SelectedIndex = 1);
            ContinueShows(app, R.DocumentPicture);
            app.Click(R.Cancel);

            app.Phone.Tap(app.Named<IconImage>("imgID"));
            // The ID form checks the type first, then the number (MissingInformationAlert), then
            // the picture, each only after the piece before it is given.
            ContinueShows(app, R.IDDocumentType);
            app.Phone.Run(() => app.Named<Picker>("picker").SelectedIndex = 0);
            ContinueShows(app, R.MissingInformationAlert);
            app.Phone.Type(app.Named<Entry>("txtDocumentNumber"), "8001015009087");
            ContinueShows(app, R.DocumentPicture);
            Assert.Empty(app.State.Uploads);
        }

        /// <summary>
        /// The M-Secure popup asks first for the card details, then the card photo, then the
        /// selfie; the scan cell opens a card-details form whose Continue returns to the popup with
        /// imgProof0 turned green.
        /// </summary>
        [Fact]
        public void MSecureAsksForEachMissingPieceThenUploadsCardAndSelfie()
        {
            using var app = AppSession.Start(("DeviceKey", "DK-THANDI-PHONE"));
            app.LogIn("thandi@example.com", "1234");
            OpenMenu(app);
            TapCell(app, "M-Secure");
            Assert.IsType<Views.MSecurePopup>(app.Page);
            ContinueShows(app, R.ScanCardDetails);

            TapCell(app, R.ScanCardDetails);
            ContinueShows(app, R.EnterYourCreditCardDetails);
            // The card number is typed with spaces and the month as one digit; the stored upload
            // has the number without spaces and the expiry as a two-digit month followed by a
            // four-digit year, so "7" and "29" become "072029".
            app.Phone.Type(app.Named<Entry>("txtCardNumber"), "4111 1111 1111 1111");
            app.Phone.Type(app.Named<Entry>("txtExpiryMonth"), "7");
            app.Phone.Type(app.Named<Entry>("txtExpiryYear"), "29");
            app.Click(R.@continue);
            Assert.IsType<Views.MSecurePopup>(app.Page);
            Assert.Equal(Color.Green, app.Named<IconImage>("imgProof0").IconColor);
            ContinueShows(app, R.TakeDocumentPicture);

            var card = TakePhoto(app, R.TakeCardPicture);
            ContinueShows(app, R.TakeYourSelfiePicture);
            var selfie = TakePhoto(app, R.TakeYourSelfiePicture);
            Submit(app);
            // A successful M-Secure submit returns to the menu page, and the user's MSecureStatus
            // becomes Pending.
            Assert.IsType<Views.MenuPage>(app.Page);

            var up = app.State.Uploads.Single();
            Assert.Equal(("MSecure", "Credit Card", "4111111111111111", "072029"), (up.UploadType, up.DocumentType, up.DocumentNumber, up.ExpiryDate));
            Assert.Equal(File.ReadAllBytes(card), app.State.Files[up.Files["CardPicture"].Split('/').Last()]);
            Assert.Equal(File.ReadAllBytes(selfie), app.State.Files[up.Files["Selfie"].Split('/').Last()]);
            Assert.Equal("Pending", User(app, "thandi@example.com").MSecureStatus);
        }

        [Fact]
        public void ProfilePictureFromTheMenuUploadsAndTheMenuShowsItsUrl()
        {
            using var app = AppSession.Start(("DeviceKey", "DK-THANDI-PHONE"));
            app.LogIn("thandi@example.com", "1234");
            OpenMenu(app);
            // A photo is queued before the failing tap; a second, new photo is queued for the
            // retry, so the stored bytes show that the second photo is the one uploaded.
            NextPhoto(app);
            app.NetworkLost = true;
            app.Phone.Tap(app.Phone.FindAll<IconImage>().Single(i => i.Icon == "ion-ios-camera"));
            Assert.IsType<Views.ErrorMessagePopup>(app.Page);
            Assert.False(app.LoaderShown);
            app.Click(R.Ok);
            app.NetworkLost = false;

            var photo = NextPhoto(app);
            app.Phone.Tap(app.Phone.FindAll<IconImage>().Single(i => i.Icon == "ion-ios-camera"));
            Assert.True(app.Shows("Profile Picture Updated Successfully!"));
            app.Click(R.Ok);

            // The user's ProfilePicture URL ends with the key of the stored file, and the menu's
            // circle image must show that exact URL.
            var url = User(app, "thandi@example.com").ProfilePicture;
            Assert.Equal(File.ReadAllBytes(photo), app.State.Files[url.Split('/').Last()]);
            Assert.Equal(new Uri(url), ShownPicture(app));

            // Going back and reopening the menu checks that the uploaded picture still shows
            // there.
            app.Phone.Tap(app.Phone.FindAll<IconImage>().First(i => i.Icon == "ion-md-arrow-round-back"));
            OpenMenu(app);
            Assert.Equal(new Uri(url), ShownPicture(app));
        }

        /// <summary>
        /// Returns the URL shown by the only circle image on screen, after asserting that no
        /// imgHolder icon remains; the cast fails if the image source is not a UriImageSource.
        /// </summary>
        static Uri ShownPicture(AppSession app)
        {
            var image = app.Phone.FindAll<ImageCircle.Forms.Plugin.Abstractions.CircleImage>().Single();
            Assert.Empty(app.Phone.FindAll<IconImage>().Where(i => i.StyleId == "imgHolder"));
            return ((UriImageSource)image.Source).Uri;
        }

        [Fact]
        public void InviteSharesTheReferralCodeAndContactOpensWhatsApp()
        {
            using var app = AppSession.Start(("DeviceKey", "DK-THANDI-PHONE"));
            app.LogIn("thandi@example.com", "1234");
            OpenMenu(app);
            // The shared list is cleared while holding its lock, so Assert.Single counts only the
            // share made by this tap and fails on none or several.
            lock (CrossShare.Shared)
                CrossShare.Shared.Clear();
            TapCell(app, R.InviteFriends);
            var shared = Assert.Single(CrossShare.Shared);
            // The shared text is the invite message, then the user's referral code, then a period.
            Assert.StartsWith(R.IveBeenUsingSelraRiatoSupportFriendsAndFamilyAfricaTryReferralCode + "THANDI.", shared.Text);

            TapCell(app, R.WhatsAppUs);
            // The contact cell is checked by the last URI the phone opened, a chat link to a fixed
            // number.
            Assert.Equal(new Uri("https://wa.me/10000000000"), app.Phone.OpenedUris.Last());
        }

        [Fact]
        public void HelpOpensItsGuidesAndAboutShowsTheApisContent()
        {
            using var app = AppSession.Start(("DeviceKey", "DK-THANDI-PHONE"));
            app.LogIn("thandi@example.com", "1234");
            OpenMenu(app);
            TapCell(app, R.Help);
            TapCell(app, "How to KYC (FICA)");
            TapCell(app, "How to M-Secure");
            // OpenedUris must hold exactly these two guide URIs, in tap order, so nothing else may
            // have been opened earlier in the session.
            Assert.Equal(new[] { "https://www.walletapp.example/how-to-kyc-fica/", "https://www.walletapp.example/how-to-m-secure/" },
                app.Phone.OpenedUris.Select(u => u.ToString()));
            app.Phone.Tap(app.Phone.FindAll<IconImage>().First(i => i.Icon == "ion-md-arrow-round-back"));

            // About reads each page's HTML and pops back to the options; Limits instead opens a
            // country popup, and the HTML is read on the page shown after the pick.
            TapCell(app, R.AboutSelraRia);
            Assert.Contains("SelraRia is a wallet", About(app, R.AboutSelraRia));
            Assert.Contains("Terms and conditions", About(app, R.TAndCs));
            Assert.Contains("Privacy policy", About(app, R.PrivacyPolicy));
            app.Click(R.Limits);
            PickCountry(app, "Kenya");
            Assert.Contains("Transfers up to", Html(app));
        }

        [Fact]
        public void AboutBeforeLoginIsInFrenchOnAFrenchPhone()
        {
            // The DeviceLanguage setting is fr, and About is reached from the sign-in page with no
            // log-in, yet its content still comes back in French.
            using var app = AppSession.Start(("DeviceKey", "DK-THANDI-PHONE"), ("DeviceLanguage", "fr"));
            app.Click(R.SignIn);
            app.Click("About SelraRia");
            Assert.Contains("SelraRia est un portefeuille", About(app, R.AboutSelraRia));
        }

        [Fact]
        public void AgentsOfACountryAreGroupedSearchableAndCanBeCalledMessagedAndMapped()
        {
            using var app = AppSession.Start(("DeviceKey", "DK-THANDI-PHONE"));
            app.LogIn("thandi@example.com", "1234");
            // Agents are reached from the drop-up icon on the logged-in page, not from the side
            // menu.
            app.Phone.Tap(app.Phone.FindAll<IconImage>().Single(i => i.Icon == "ion-ios-arrow-dropup-circle"));
            app.Click(R.AgencyNetwork);
            PickCountry(app, "South Africa");
            var list = app.Named<ListView>("AccountsList");
            // ItemsSource is a sequence of groups, and their headings are compared in order.
            Assert.Equal(new[] { "Johannesburg - Soweto", "Johannesburg - Braamfontein", "Cape Town - Khayelitsha" },
                ((System.Collections.Generic.IEnumerable<Views.ListItemsList>)list.ItemsSource).Select(g => g.Heading));

            // A lowercase part of one heading is enough to match, leaving a single group that
            // holds a single agent.
            app.Phone.Type(app.Named<Entry>("txtSearch"), "braam");
            var group = Assert.Single((System.Collections.Generic.IEnumerable<Views.ListItemsList>)list.ItemsSource);
            Assert.Equal("Johannesburg - Braamfontein", group.Heading);
            TapRow(app, list, group.Single());
            Assert.IsType<Agency.AgencyDetail>(app.Page);
            Assert.Equal("Pieter van Wyk", app.Named<Label>("lblContact").Text);

            // Each tap is read back from its own recorder: the dialer gets the bare number, the
            // launcher a chat link for that number, and the map the agent's coordinates and name.
            app.Phone.Tap(app.Phone.FindAll<IconImage>().Single(i => i.Icon == "ion-ios-call"));
            app.Phone.Tap(app.Phone.FindAll<IconImage>().Single(i => i.Icon == "ion-ios-chatboxes"));
            app.Phone.Tap(app.Phone.FindAll<IconImage>().Single(i => i.Icon == "ion-ios-map"));
            Assert.Equal("27115550102", PhoneDialer.Opened.Last());
            Assert.Equal("https://wa.me/27115550102", Launcher.Opened.Last());
            var (where, options) = Map.Opened.Last();
            Assert.Equal((-26.1929, 28.0305, "Braam Mobile"), (where.Latitude, where.Longitude, options.Name));
        }

        /// <summary>
        /// Single throws if no user, or more than one, has this e-mail.
        /// </summary>
        static WalletApi.User User(AppSession app, string email) => app.State.Users.Single(u => u.Email == email);

        /// <summary>
        /// Taps the first bars icon found and fails unless the menu page then shows.
        /// </summary>
        static void OpenMenu(AppSession app)
        {
            app.Phone.Tap(app.Phone.FindAll<IconImage>().First(i => i.Icon == "fas-bars"));
            Assert.IsType<Views.MenuPage>(app.Page);
        }

        /// <summary>Taps the table cell that shows <paramref name="text"/>, as the table's renderer does.</summary>
        static void TapCell(AppSession app, string text)
        {
            // Fails with the current page's type name when no cell on screen shows the text.
            var cell = app.Phone.FindAll<ViewCell>().FirstOrDefault(c => Phone.PhoneHost.VisibleTexts(c).Contains(text))
                ?? throw new InvalidOperationException("No cell \"" + text + "\" on " + app.Page.GetType().Name);
            // The cast throws if the cell's parent is not a table controller; selection goes
            // through the table model's RowSelected inside app.Phone.Run, as a real tap would.
            var table = (ITableViewController)cell.Parent;
            app.Phone.Run(() => table.Model.RowSelected(cell));
        }

        static string NextPhoto(AppSession app)
        {
            // Writes a uniquely named .jpg under app.Storage that holds the 16 bytes of a new
            // Guid, so every photo has distinct content that an upload can be compared against,
            // then makes it the path CrossMedia returns next.
            var path = Path.Combine(app.Storage, Guid.NewGuid().ToString("N") + ".jpg");
            File.WriteAllBytes(path, Guid.NewGuid().ToByteArray());
            CrossMedia.NextPhotoPath = path;
            return path;
        }

        /// <summary>The camera gives a new photo for the next shot; the user taps the cell that takes it.</summary>
        static string TakePhoto(AppSession app, string cellText)
        {
            // The photo must be queued before the tap that takes it.
            var path = NextPhoto(app);
            TapCell(app, cellText);
            return path;
        }

        /// <summary>Continue on a form that is complete: the success message shows, and its Ok closes the form.</summary>
        static void Submit(AppSession app)
        {
            app.Click(R.@continue);
            // On failure the assertion message lists the page's visible texts, separated by " | ",
            // to show what appeared instead.
            Assert.True(app.Shows("Your request has been submitted"), string.Join(" | ", Phone.PhoneHost.VisibleTexts(app.Page)));
            app.Click(R.Ok);
        }

        /// <summary>Continue on an incomplete form shows <paramref name="message"/>; Ok goes back to the form.</summary>
        static void ContinueShows(AppSession app, string message)
        {
            // The form is captured before Continue so that Assert.Same can prove Ok returns to
            // this same page instance, not to a new one.
            var form = app.Page;
            app.Click(R.@continue);
            Assert.IsType<Views.ErrorMessagePopup>(app.Page);
            Assert.Equal(message, app.Named<Label>("lblMessage").Text);
            app.Click(R.Ok);
            Assert.Same(form, app.Page);
        }

        /// <summary>Taps the row of an item in a grouped list, as the list's renderer does.</summary>
        static void TapRow(AppSession app, ListView list, object item)
        {
            // Walks the list's templated groups and notifies a tap on the first group that holds
            // the item, passing the group index, the row index and that row's cell; for example,
            // the first row of group 2 gives (2, 0, rows[0]).
            var groups = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            for (int g = 0; g < groups.Count; g++)
            {
                var rows = groups.GetGroup(g);
                int i = rows.ListProxy.IndexOf(item);
                if (i >= 0)
                {
                    app.Phone.Run(() => ((IListViewController)list).NotifyRowTapped(g, i, rows[i]));
                    return;
                }
            }
            // Reached only when no group holds the item.
            throw new InvalidOperationException("The list does not show that item.");
        }

        static void PickCountry(AppSession app, string country)
        {
            // The current page must be the country popup; the country is found in popup.list by
            // Title, and Single fails on none or duplicates.
            var popup = Assert.IsType<SettingViews.CountryPopup>(app.Page);
            app.Phone.Pick(app.Named<ListView>("AccountsList"), popup.list.Single(c => c.Title == country));
        }

        /// <summary>From the About options: the page a button opens shows the API's HTML; back to the options.</summary>
        static string About(AppSession app, string button)
        {
            // Checks that the opened page is titled with the button's text, reads its HTML, then
            // pops back so the next call starts from the options again.
            app.Click(button);
            Assert.Equal(button, app.Page.Title);
            var html = Html(app);
            app.Phone.Run(() => app.Page.Navigation.PopAsync());
            return html;
        }

        /// <summary>
        /// Expects the current page to be a ContentPage whose whole Content is a WebView with an
        /// HTML source; any other shape fails the cast or the type assertion.
        /// </summary>
        static string Html(AppSession app) => ((HtmlWebViewSource)Assert.IsType<WebView>(((ContentPage)app.Page).Content).Source).Html;
    }
}
