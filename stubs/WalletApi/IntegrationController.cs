// Stand-in for the app's web API: the Integration/ action (mobile-money payment taken at the merchant's POS).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;

namespace WalletApi
{
    static class IntegrationController
    {
        public static void Map(IDictionary<string, Func<ApiRequest, object>> a)
        {
            a["Integration/PayNowSync"] = PayNowSync;
        }

        /// <summary>
        /// JSON body {RequestData{Telephone, Reference, Amount (cents)}, UserToken, MerchantID, MerchantPassword, PayType 2 M-Pesa / 3 Orange}.
        /// Answers ResponseStatus "Success" (capital S, as the app compares) once the mobile-money gateway says paid.
        /// </summary>
        static object PayNowSync(ApiRequest r)
        {
            // PayNowSync answers "Success" / "Failed" with a capital letter, unlike the other actions.
            static Dictionary<string, object> Failed(string error) => Reply.Make("Failed", error, "Failed", null);
            User u;
            try
            {
                u = r.User;
            }
            catch (ApiException e)
            {
                return Failed(e.Message);
            }
            if (u.UserType != "5" || string.IsNullOrEmpty(u.MerchantID) || r.Get("MerchantID") != u.MerchantID || r.Get("MerchantPassword") != u.MerchantPassword)
            {
                return Failed("Invalid merchant credentials.");
            }
            var payType = r.Form.TryGetValue("PayType", out var p) ? p : "";
            if (payType != "2" && payType != "3")
            {
                return Failed("This mobile money service is not supported.");
            }
            var telephone = r.Get("Telephone");
            var amount = r.Cents("Amount");
            if (WalletState.Digits(telephone).Length < 7 || amount <= 0)
            {
                return Failed("Please enter the customer's phone number and an amount.");
            }
            if (!r.S.Gateways.MobileMoneyPaid)
            {
                return Failed("The customer did not approve the mobile money payment.");
            }
            var reference = r.S.NextId("MM");
            r.S.Post(u, "Wallet", amount, "Mobile money sale " + (payType == "2" ? "M-Pesa" : "Orange Money") + " " + telephone, "POSSale").Reference = reference;
            r.S.Orders.Add(new Order
            {
                Id = reference, UserId = u.Id, Kind = "POSSale", Status = "Paid", Amount = amount,
                Details = new JsonObject { ["PaymentType"] = payType == "2" ? "M-Pesa" : "Orange Money", ["Telephone"] = telephone, ["Reference"] = r.Get("Reference") ?? "" }
            });
            return Reply.Make("Success", "", "Paid", reference);
        }
    }
}
