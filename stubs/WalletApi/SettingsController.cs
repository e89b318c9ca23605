// Stand-in for the app's web API: the Settings/ actions (fees, banks, countries, rates, companies, products, agents, about).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using static WalletApi.Reply;

namespace WalletApi
{
    static class SettingsController
    {
        public static void Map(IDictionary<string, Func<ApiRequest, object>> a)
        {
            a["Settings/GetSettings"] = GetSettings;
            a["Settings/GetCountries"] = GetCountries;
            a["Settings/GetExchangeRates"] = r => Ok(r.S.ExchangeRates);
            a["Settings/GetExchangeRate"] = GetExchangeRate;
            a["Settings/GetCompanies"] = GetCompanies;
            a["Settings/GetNetworks"] = r => Ok(Where(r.S.Networks, "CountryID", r.Get("CountryID")));
            a["Settings/GetAirtimeProducts"] = GetAirtimeProducts;
            a["Settings/GetVoucherProducts"] = GetVoucherProducts;
            a["Settings/GetProducts"] = r => Ok(r.S.CardProducts);
            a["Settings/GetSelraRiaAgents"] = r => Ok(Where(r.S.Agents, "CountryID", r.Get("CountryID") ?? r.RequestData));
            a["Settings/GetAboutUs"] = r => Ok(new Dictionary<string, object> { ["AboutUsContent"] = r.S.AboutUsContent, ["Countries"] = r.S.AboutLimits });
        }

        static List<JsonNode> Where(JsonArray list, string field, string value) =>
            list.Where(n => (string)n[field] == value).ToList();

        static object GetSettings(ApiRequest r)
        {
            var s = r.S;
            var reply = Ok("", "Settings");
            reply["Fees"] = s.Fees;
            reply["Banks"] = s.Banks;
            reply["MobilePayments"] = s.MobilePayments;
            reply["MobileMoneys"] = s.MobileMoneys;
            reply["Retailers"] = s.Retailers;
            reply["Countries"] = s.Countries;
            return reply;
        }

        static object GetCountries(ApiRequest r) =>
            Ok(r.S.Countries.Select(c => new Dictionary<string, object>
            {
                ["Id"] = (string)c["Id"], ["Country"] = (string)c["Country"], ["CountryCode"] = (string)c["CountryCode"],
                ["CountryPhoneCode"] = (string)c["CountryPhoneCode"], ["FlagImagePath"] = (string)c["FlagImagePath"]
            }).ToList());

        static object GetExchangeRate(ApiRequest r)
        {
            string from = r.Get("From"), to = r.Get("To");
            Require(!Blank(from) && !Blank(to), "Please choose the currencies.");
            var rate = r.S.Rate(from, to);
            return Ok(new Dictionary<string, object>
            {
                ["FromCurrencyCode"] = from, ["ToCurrencyCode"] = to, ["Rate"] = Math.Round(rate, 4).ToString("0.0000", System.Globalization.CultureInfo.InvariantCulture)
            });
        }

        /// <summary>Type "1" merchants (UserType 5), "2" NGOs and churches (UserType 2 and 3), in the country asked.</summary>
        static object GetCompanies(ApiRequest r)
        {
            var country = r.Get("CountryID");
            var types = r.Get("Type") == "2" ? new[] { "2", "3" } : new[] { "5" };
            return Ok(r.S.Users.Where(u => types.Contains(u.UserType) && (Blank(country) || u.CountryID == country)).Select(u => new Dictionary<string, object>
            {
                ["Id"] = u.Id, ["DisplayName"] = u.DisplayName, ["PhoneNumber"] = u.PhoneNumber, ["Country"] = u.CountryID,
                ["ProfilePicture"] = u.ProfilePicture ?? "", ["UserType"] = u.UserType
            }).ToList());
        }

        static object GetAirtimeProducts(ApiRequest r)
        {
            var network = r.S.Networks.FirstOrDefault(n => (string)n["Id"] == r.Get("NetworkID"));
            Require(network != null, "Please choose a network.");
            return Ok(Where(r.S.AirtimeProducts, "NetworkID", (string)network["Id"]));
        }

        static object GetVoucherProducts(ApiRequest r)
        {
            var country = r.Get("CountryID");
            var type = r.Get("ProductType") ?? "TV";
            return Ok(r.S.VoucherProducts.Where(p => (string)p["CountryID"] == country && WalletState.Same((string)p["ProductType"], type)).ToList());
        }
    }
}
