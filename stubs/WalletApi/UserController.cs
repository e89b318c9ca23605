// Stand-in for the app's web API: the User/ actions (sign-up, login, PIN reset, profile, accounts, cards, KYC, POS products).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using static WalletApi.Reply;

namespace WalletApi
{
    static class UserController
    {
        public static void Map(IDictionary<string, Func<ApiRequest, object>> a)
        {
            a["User/SignupStart"] = SignupStart;
            a["User/SignupComplete"] = SignupComplete;
            a["User/Login"] = Login;
            a["User/LoginComplete"] = LoginComplete;
            a["User/ForgotPasswordStart"] = ForgotPasswordStart;
            a["User/ForgotPasswordComplete"] = ForgotPasswordComplete;
            a["User/GetProfile"] = GetProfile;
            a["User/GetNotifications"] = GetNotifications;
            a["User/GetAccounts"] = GetAccounts;
            a["User/CheckNumberExists"] = CheckNumberExists;
            a["User/GetCardDetails"] = GetCardDetails;
            a["User/LinkCard"] = LinkCard;
            a["User/LinkCardComplete"] = LinkCardComplete;
            a["User/RemoveCard"] = RemoveCard;
            a["User/RemoveCardComplete"] = RemoveCardComplete;
            a["User/UpdateProfilePicture"] = UpdateProfilePicture;
            a["User/UploadFICA"] = UploadFICA;
            a["User/GetUserProducts"] = GetUserProducts;
            a["User/AddUserProduct"] = AddUserProduct;
            a["User/UpdateUserProduct"] = UpdateUserProduct;
            a["User/CardApplication"] = CardApplication;
        }

        static bool IsPin(string pin) => pin != null && Regex.IsMatch(pin, "^[0-9]{4}$");

        // ---- sign-up: SignupStart (OTP to the phone) -> SignupComplete (TransactionID + OTP) ----

        static object SignupStart(ApiRequest r)
        {
            var s = r.S;
            string first = r.Get("FirstName")?.Trim(), last = r.Get("LastName")?.Trim(), email = r.Get("Email")?.Trim(),
                phone = r.Get("PhoneNumber"), pin = r.Get("PIN"), referral = r.Get("FriendReferralCode")?.Trim();
            Require(!Blank(first) && !Blank(last) && !Blank(email) && !Blank(phone) && !Blank(pin), "Please fill in all the required information.");
            Require(Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$"), "Please enter a valid e-mail address.");
            Require(IsPin(pin), "Your PIN must be 4 digits.");
            var country = s.Countries.Select(c => c.AsObject()).FirstOrDefault(c =>
                WalletState.Same((string)c["CountryCode"], r.Get("CountryCode")) || WalletState.Same((string)c["Id"], r.Get("CountryCode")))
                ?? s.Countries.Select(c => c.AsObject()).FirstOrDefault(c => WalletState.Digits((string)c["CountryPhoneCode"]) == WalletState.Digits(r.Get("CountryPhoneCode")));
            Require(country != null, "Please choose your country.");
            var fullPhone = WalletState.FullPhone((string)country["CountryPhoneCode"], phone);
            Require(WalletState.Digits(phone).Length >= 7, "Please enter a valid phone number.");
            Require(s.FindUserByEmail(email) == null, "This e-mail address is already registered.");
            Require(s.FindUserByPhone(fullPhone) == null, "This phone number is already registered.");
            Require(Blank(referral) || s.Users.Any(u => WalletState.Same(u.ReferralCode, referral)), "The referral code is not valid.");
            var data = new JsonObject
            {
                ["FirstName"] = first, ["LastName"] = last, ["Email"] = email, ["PhoneNumber"] = fullPhone, ["PIN"] = pin,
                ["CountryID"] = (string)country["Id"], ["DateofBirth"] = r.Get("DateofBirth") ?? "", ["ReferredBy"] = referral ?? ""
            };
            var otp = s.SendOtp("Signup", fullPhone, email, null, data);
            return Ok(otp.TransactionID, "An OTP has been sent to your phone");
        }

        static object SignupComplete(ApiRequest r)
        {
            var s = r.S;
            var d = s.UseOtp(r.Get("TransactionID"), r.Get("OTP"), "Signup").Data;
            Require(s.FindUserByEmail((string)d["Email"]) == null, "This e-mail address is already registered.");
            string code;
            do
            {
                code = WalletState.NewToken().Substring(0, 6).ToUpperInvariant();
            }
            while (s.Users.Any(u => u.ReferralCode == code));
            var user = new User
            {
                Id = s.NextId(), FirstName = (string)d["FirstName"], LastName = (string)d["LastName"], Email = (string)d["Email"],
                PhoneNumber = (string)d["PhoneNumber"], PIN = (string)d["PIN"], CountryID = (string)d["CountryID"],
                DateofBirth = (string)d["DateofBirth"], ReferredBy = (string)d["ReferredBy"], ReferralCode = code, Token = WalletState.NewToken()
            };
            user.DisplayName = user.FirstName + " " + user.LastName;
            var key = WalletState.NewToken();
            user.DeviceKeys.Add(key);
            s.Users.Add(user);
            var reply = Ok(user.Id, "Welcome to SelraRia");
            reply["SessionToken"] = user.Token;
            reply["DeviceToken"] = key;
            return reply;
        }

        // ---- login: a known DeviceKey signs in; an unknown one gets "100" and LoginComplete links it ----

        static object Login(ApiRequest r)
        {
            var u = r.S.FindUser(r.Get("Username"));
            Require(u != null && !Blank(u.PIN) && u.PIN == r.Get("PIN"), "The e-mail address or PIN is incorrect.");
            var key = r.Form.TryGetValue("DeviceKey", out var k) ? k : null;
            if (!Blank(key) && u.DeviceKeys.Contains(key))
            {
                var reply = Ok("", "Login successful");
                reply["SessionToken"] = u.Token;
                reply["DeviceToken"] = key;
                return reply;
            }
            return Reply.Otp(r.S.SendOtp("Login", u.PhoneNumber, u.Email, u.Id).TransactionID);
        }

        static object LoginComplete(ApiRequest r)
        {
            var otp = r.S.UseOtp(r.Get("TransactionID"), r.Get("OTP"), "Login");
            return Tokens(r, r.S.UserById(otp.UserId), forceNewKey: true);
        }

        static object Tokens(ApiRequest r, User u, bool forceNewKey)
        {
            r.Form.TryGetValue("DeviceKey", out var key);
            if (forceNewKey || Blank(key) || !u.DeviceKeys.Contains(key))
            {
                key = WalletState.NewToken();
                u.DeviceKeys.Add(key);
            }
            var reply = Ok("", "Device confirmed");
            reply["SessionToken"] = u.Token;
            reply["DeviceToken"] = key;
            return reply;
        }

        // ---- PIN reset: the new PIN is kept with the OTP and set when the OTP comes back ----

        static object ForgotPasswordStart(ApiRequest r)
        {
            var email = r.Get("Username") ?? r.Get("Email");
            var u = r.S.FindUser(email);
            Require(u != null, "We could not find an account for this e-mail address.");
            var pin = r.Get("PIN");
            Require(IsPin(pin), "Your PIN must be 4 digits.");
            var otp = r.S.SendOtp("ResetPin", u.PhoneNumber, u.Email, u.Id, new JsonObject { ["PIN"] = pin });
            return Ok(otp.TransactionID, "An OTP has been sent to your phone");
        }

        static object ForgotPasswordComplete(ApiRequest r)
        {
            var otp = r.S.UseOtp(r.Get("TransactionID"), r.Get("OTP"), "ResetPin");
            var u = r.S.UserById(otp.UserId);
            u.PIN = (string)otp.Data["PIN"];
            return Tokens(r, u, forceNewKey: false);
        }

        // ---- profile, notifications, accounts ----

        static object GetProfile(ApiRequest r)
        {
            var u = r.User;
            var s = r.S;
            var country = s.Country(u.CountryID) ?? new JsonObject();
            var card = s.CardOf(u);
            var currency = new Dictionary<string, object>
            {
                ["Currency"] = (string)country["Currency"], ["RealCurrency"] = (string)country["RealCurrency"], ["RealCurrencyCode"] = s.CurrencyOf(u)
            };
            var reply = Ok("", "Profile");
            reply["UserDetails"] = new Dictionary<string, object>
            {
                ["Id"] = u.Id, ["FirstName"] = u.FirstName, ["LastName"] = u.LastName, ["DisplayName"] = u.DisplayName,
                ["Email"] = u.Email, ["Username"] = u.Email, ["PhoneNumber"] = u.PhoneNumber, ["Country"] = u.CountryID,
                ["DateofBirth"] = u.DateofBirth, ["UserType"] = u.UserType, ["ReferralCode"] = u.ReferralCode,
                ["ProfilePicture"] = u.ProfilePicture ?? "", ["QRCode"] = r.BaseUrl + "QR/" + u.Id,
                ["SelraRiaCardClientID"] = card?.CardID ?? "", ["SelraRiaCardFourDigit"] = card == null ? "" : WalletState.Digits(card.CardNumber)[^4..],
                ["VerificationLevel"] = u.VerificationLevelID, ["VerificationLevelID"] = u.VerificationLevelID,
                ["VerificationLevelProofResidence"] = u.VerificationLevelProofResidence, ["MSecureStatus"] = u.MSecureStatus,
                ["MerchantID"] = u.MerchantID, ["MerchantPassword"] = u.MerchantPassword
            };
            reply["AccountDetails"] = new Dictionary<string, object>
            {
                ["Balance"] = Math.Round(u.Balance, 2), ["SelraRiaCardBalance"] = Math.Round(card?.Balance ?? 0m, 2), ["Currency"] = s.CurrencyOf(u)
            };
            reply["UserCountryDetails"] = new Dictionary<string, object>
            {
                ["Id"] = u.CountryID, ["Country"] = (string)country["Country"], ["CountryCode"] = (string)country["CountryCode"],
                ["CountryPhoneCode"] = (string)country["CountryPhoneCode"], ["FlagImagePath"] = (string)country["FlagImagePath"]
            };
            reply["UserCurrencyDetails"] = currency;
            reply["UserTransactions"] = s.TransactionsOf(u).OrderByDescending(t => t.CreatedAt).ThenByDescending(t => t.Id).Take(20).Select(t => new Dictionary<string, object>
            {
                ["Amount"] = WalletState.Money(t.Amount), ["CreatedAt"] = WalletState.Date(t.CreatedAt),
                ["Transaction"] = (t.Account == "Card" ? "Card: " : "") + t.Description, ["Currency"] = t.Currency
            }).ToList();
            reply["UserNotifications"] = NotificationsOf(s, u);
            return reply;
        }

        internal static List<Dictionary<string, object>> NotificationsOf(WalletState s, User u) =>
            s.PendingRequestsFor(u).OrderBy(n => n.CreatedAt).Select(n => new Dictionary<string, object>
            {
                ["NotificationID"] = n.NotificationID, ["CreatedAt"] = WalletState.Date(n.CreatedAt), ["Message"] = n.Message,
                ["Amount"] = WalletState.Money(n.Amount),
                ["OtherDetails"] = new Dictionary<string, object>
                {
                    ["PaymentRequestType"] = n.PaymentRequestType, ["RecipientCurrency"] = n.Currency, ["PmtReference"] = n.Reference,
                    ["RequesterName"] = s.UserById(n.RequesterUserId)?.DisplayName ?? ""
                }
            }).ToList();

        static object GetNotifications(ApiRequest r)
        {
            var reply = Ok("", "Notifications");
            reply["UserNotifications"] = NotificationsOf(r.S, r.User);
            return reply;
        }

        static object GetAccounts(ApiRequest r)
        {
            var u = r.User;
            var s = r.S;
            var reply = Ok("", "Accounts");
            reply["BankAccounts"] = u.BankAccounts;
            reply["MobilePmts"] = u.MobilePmts;
            reply["CreditCards"] = u.CreditCards;
            reply["PayPalAccounts"] = u.PayPalAccounts;
            reply["SelraRiaCards"] = u.SelraRiaCards;
            reply["Friends"] = u.Friends.Select(s.UserById).Where(f => f != null).Select(f => new Dictionary<string, object>
            {
                ["Id"] = u.Id + "-" + f.Id, ["UserID"] = u.Id, ["FriendUserID"] = f.Id, ["DisplayName"] = f.DisplayName,
                ["PhoneNumber"] = f.PhoneNumber, ["CountryID"] = f.CountryID, ["Email"] = f.Email, ["ProfilePicture"] = f.ProfilePicture ?? ""
            }).ToList();
            return reply;
        }

        internal static Dictionary<string, object> Public(User f) => new Dictionary<string, object>
        {
            ["Id"] = f.Id, ["Country"] = f.CountryID, ["DisplayName"] = f.DisplayName, ["Email"] = f.Email, ["FirstName"] = f.FirstName,
            ["LastName"] = f.LastName, ["PhoneNumber"] = f.PhoneNumber, ["UserType"] = f.UserType, ["ProfilePicture"] = f.ProfilePicture ?? "",
            ["VerificationLevel"] = f.VerificationLevelID
        };

        /// <summary>RequestData is a phone number (or a scanned QR code: phone, e-mail or account id).</summary>
        static object CheckNumberExists(ApiRequest r)
        {
            var u = r.User;
            var text = r.Data != null ? r.Get("PhoneNumber") : r.RequestData;
            Require(!Blank(text), "Please enter a phone number.");
            var f = r.S.FindUser(text) ?? r.S.UserById(text.Trim()) ?? r.S.UserById(text.Trim().Split('/').Last());
            Require(f != null, "This number is not registered on SelraRia.");
            Require(f != u, "You cannot add yourself.");
            return Ok(Public(f));
        }

        // ---- SelraRia card: look up, link (OTP to the card's phone), unlink (OTP to the user's phone) ----

        static Card CardFrom(ApiRequest r)
        {
            var c = r.S.FindCard(r.Get("CardNumber"), null);
            Require(c != null && WalletState.Same(c.CardID, r.Get("CardID")), "Card not found. Please check the card number and card ID.");
            return c;
        }

        static object GetCardDetails(ApiRequest r)
        {
            var u = r.User;
            var c = CardFrom(r);
            Require(c.LinkedUserId == null || c.LinkedUserId == u.Id, "This card is already linked to another account.");
            return Ok(new Dictionary<string, object> { ["DisplayName"] = c.HolderName, ["PhoneNumber"] = c.PhoneNumber, ["CardNumber"] = c.CardNumber, ["CardID"] = c.CardID });
        }

        static object LinkCard(ApiRequest r)
        {
            var u = r.User;
            var c = CardFrom(r);
            Require(c.LinkedUserId == null, c.LinkedUserId == u.Id ? "This card is already linked to your account." : "This card is already linked to another account.");
            Require(r.S.CardOf(u) == null, "You already have a linked card. Please unlink it first.");
            var otp = r.S.SendOtp("LinkCard", c.PhoneNumber, u.Email, u.Id, new JsonObject { ["CardID"] = c.CardID });
            return Reply.Otp(otp.TransactionID);
        }

        static object LinkCardComplete(ApiRequest r)
        {
            var u = r.User;
            var c = CardFrom(r);
            var otp = r.S.UseOtp(r.Form.TryGetValue("TransactionID", out var t) ? t : null, r.Get("OTP"), "LinkCard", u.Id);
            Require((string)otp.Data["CardID"] == c.CardID && c.LinkedUserId == null, "This card can no longer be linked.");
            c.LinkedUserId = u.Id;
            u.CardID = c.CardID;
            return Ok(c.CardID, "Your card is linked");
        }

        static object RemoveCard(ApiRequest r)
        {
            var u = r.User;
            var c = r.S.CardOf(u);
            Require(c != null, "You do not have a linked SelraRia card.");
            return Reply.Otp(r.S.SendOtp("RemoveCard", u.PhoneNumber, u.Email, u.Id, new JsonObject { ["CardID"] = c.CardID }).TransactionID);
        }

        static object RemoveCardComplete(ApiRequest r)
        {
            var u = r.User;
            var c = r.S.CardOf(u);
            Require(c != null, "You do not have a linked SelraRia card.");
            r.S.UseOtp(r.Form.TryGetValue("TransactionID", out var t) ? t : null, r.Get("OTP"), "RemoveCard", u.Id);
            c.LinkedUserId = null;
            u.CardID = "";
            return Ok(c.CardID, "Your card is unlinked");
        }

        // ---- pictures and KYC (JSON bodies) ----

        static string SaveFile(ApiRequest r, User u, string base64, string what)
        {
            Require(!Blank(base64), "Please take the " + what + " picture.");
            var text = base64.Contains(",", StringComparison.Ordinal) && base64.StartsWith("data:", StringComparison.Ordinal) ? base64[(base64.IndexOf(',') + 1)..] : base64;
            byte[] bytes;
            try
            {
                bytes = Convert.FromBase64String(text.Trim());
            }
            catch (FormatException)
            {
                throw new ApiException("The " + what + " picture could not be read.");
            }
            var name = u.Id + "-" + r.S.NextId() + ".jpg";
            r.S.Files[name] = bytes;
            return r.BaseUrl + "Files/" + name;
        }

        static object UpdateProfilePicture(ApiRequest r)
        {
            var u = r.User;
            u.ProfilePicture = SaveFile(r, u, r.Get("File"), "profile");
            return Ok(u.ProfilePicture, "Profile picture updated");
        }

        /// <summary>UploadType "Proof of Address", "MSecure", or anything else for the ID document; the level turns Pending.</summary>
        static object UploadFICA(ApiRequest r)
        {
            var u = r.User;
            var type = r.Get("UploadType") ?? "";
            var up = new Upload
            {
                Id = r.S.NextId("U"), UploadType = type, DocumentType = r.Get("DocumentType") ?? "",
                DocumentNumber = r.Get("DocumentNumber") ?? "", ExpiryDate = r.Get("ExpiryDate") ?? ""
            };
            Require(!Blank(up.DocumentType), "Please choose the document type.");
            if (type == "MSecure")
            {
                Require(!Blank(up.DocumentNumber), "Please enter your credit card details.");
                up.Files["CardPicture"] = SaveFile(r, u, r.Get("CardPicture"), "card");
                up.Files["Selfie"] = SaveFile(r, u, r.Get("Selfie"), "selfie");
                u.MSecureStatus = "Pending";
            }
            else
            {
                up.Files["DocumentPicture"] = SaveFile(r, u, r.Get("DocumentPicture"), "document");
                if (type == "Proof of Address")
                {
                    Require(up.DocumentNumber.Split(',').All(p => !Blank(p)), "Please enter your street, city and postal code.");
                    u.VerificationLevelProofResidence = "Pending";
                }
                else
                {
                    u.VerificationLevelID = "Pending";
                }
            }
            r.S.Uploads.Add(up);
            return Ok(new Dictionary<string, object> { ["UploadID"] = up.Id, ["UploadType"] = type, ["Status"] = up.Status });
        }

        // ---- POS catalogue (prices come in cents) ----

        static object GetUserProducts(ApiRequest r)
        {
            return Ok(r.User.Products.Where(p => p.Active).Select(p => new Dictionary<string, object>
            {
                ["ProductID"] = p.ProductID, ["ProductName"] = p.ProductName, ["Description"] = p.Description, ["Price"] = WalletState.Money(p.Price)
            }).ToList());
        }

        static object AddUserProduct(ApiRequest r)
        {
            var u = r.User;
            var p = new Product { ProductID = r.S.NextId("P"), ProductName = r.Get("ProductName")?.Trim(), Description = r.Get("Description") ?? "", Price = r.Cents("Price") };
            Require(!Blank(p.ProductName), "Please enter the product name.");
            Require(p.Price > 0, "Please enter a price.");
            u.Products.Add(p);
            return Ok(p.ProductID, "Product added");
        }

        static object UpdateUserProduct(ApiRequest r)
        {
            var p = r.User.Products.FirstOrDefault(x => x.ProductID == r.Get("ProductID") && x.Active);
            Require(p != null, "The product could not be found.");
            if (string.Equals(r.Get("Active"), "false", StringComparison.OrdinalIgnoreCase))
            {
                p.Active = false;
                return Ok(p.ProductID, "Product removed");
            }
            var name = r.Get("ProductName")?.Trim();
            var price = r.Cents("Price");
            Require(!Blank(name), "Please enter the product name.");
            Require(price > 0, "Please enter a price.");
            p.ProductName = name;
            p.Price = price;
            p.Description = r.Get("Description") ?? p.Description;
            return Ok(p.ProductID, "Product updated");
        }

        /// <summary>A new-card application (from the POS menu): RequestData is kept as submitted.</summary>
        static object CardApplication(ApiRequest r)
        {
            var u = r.User;
            Require(r.Data != null && r.Data.Count > 0, "Please fill in the application.");
            var o = new Order { Id = r.S.NextId("A"), UserId = u.Id, Kind = "CardApplication", Status = "Received", Details = (JsonObject)r.Data.DeepClone() };
            r.S.Orders.Add(o);
            return Ok(new Dictionary<string, object> { ["ApplicationID"] = o.Id, ["Status"] = o.Status });
        }
    }
}
