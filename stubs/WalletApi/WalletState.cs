// Stand-in for the app's web API: the in-memory state (accounts, cards, ledger, OTPs, gateways) behind its actions.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace WalletApi
{
    /// <summary>A wallet account. Companies (merchants UserType "5", NGOs "2", churches "3") are accounts too.</summary>
    public sealed class User
    {
        public string Id { get; set; }
        public string FirstName { get; set; } = "";
        public string LastName { get; set; } = "";
        public string DisplayName { get; set; }
        public string Email { get; set; } = "";
        public string PhoneNumber { get; set; } = "";
        public string CountryID { get; set; }
        public string DateofBirth { get; set; } = "";
        public string PIN { get; set; } = "";
        public string UserType { get; set; } = "1";
        public string ReferralCode { get; set; } = "";
        public string ReferredBy { get; set; } = "";
        public string ProfilePicture { get; set; } = "";
        public string MerchantID { get; set; } = "";
        public string MerchantPassword { get; set; } = "";
        public string VerificationLevelID { get; set; } = "Incomplete";
        public string VerificationLevelProofResidence { get; set; } = "Incomplete";
        public string MSecureStatus { get; set; } = "Incomplete";
        public string Token { get; set; }
        public decimal Balance { get; set; }
        /// <summary>Client ID of the linked SelraRia card, "" when none.</summary>
        public string CardID { get; set; } = "";
        public List<string> DeviceKeys { get; set; } = new List<string>();
        public List<string> Friends { get; set; } = new List<string>();
        public List<BankAccount> BankAccounts { get; set; } = new List<BankAccount>();
        public List<MobilePmt> MobilePmts { get; set; } = new List<MobilePmt>();
        public List<CreditCard> CreditCards { get; set; } = new List<CreditCard>();
        public List<PayPalAccount> PayPalAccounts { get; set; } = new List<PayPalAccount>();
        public List<SavedCard> SelraRiaCards { get; set; } = new List<SavedCard>();
        public List<Beneficiary> Beneficiaries { get; set; } = new List<Beneficiary>();
        public List<Product> Products { get; set; } = new List<Product>();
    }

    public sealed class BankAccount
    {
        public string Id { get; set; }
        public string AccountName { get; set; }
        public string BankName { get; set; }
        public string AccountNumber { get; set; }
        public string BankBranchCode { get; set; }
        public string BankID { get; set; }
        public string CountryID { get; set; }
        public string ImagePath { get; set; } = "";
    }

    /// <summary>A saved mobile-money payee; the app reads the name as "AccounName".</summary>
    public sealed class MobilePmt
    {
        public string Id { get; set; }
        public string AccounName { get; set; }
        public string AccountNumber { get; set; }
        public string BankID { get; set; }
        public string BankName { get; set; }
        public string CountryID { get; set; }
        public string ImagePath { get; set; } = "";
    }

    public sealed class CreditCard
    {
        public string Token { get; set; }
        public string CardType { get; set; }
        public string CreditCardDisplay { get; set; }
    }

    /// <summary>A saved PayPal account; the app reads only AccountName, which is the e-mail a withdrawal is sent to.</summary>
    public sealed class PayPalAccount
    {
        public string AccountName { get; set; }
    }

    /// <summary>A SelraRia card the user has sent to; CardNumber is "number | card ID" as the app splits it.</summary>
    public sealed class SavedCard
    {
        public string CardNumber { get; set; }
        public string BeneficiaryName { get; set; }
        public string BeneficiaryNumber { get; set; }
    }

    /// <summary>A saved money-transfer beneficiary, with the field names SendMoneyBenListPopup reads.</summary>
    public sealed class Beneficiary
    {
        public string FirstName { get; set; } = "";
        public string LastName { get; set; } = "";
        public string Email { get; set; } = "";
        public string PhoneNumber { get; set; } = "";
        public string CountryID { get; set; } = "";
        public string CountryIsoCode { get; set; } = "";
        public string CountryName { get; set; } = "";
        public string PayerId { get; set; } = "";
        public string PayerName { get; set; } = "";
        public string ServiceId { get; set; } = "";
        public string ServiceName { get; set; } = "";
        public string AccountNumber { get; set; } = "";
        public string IBAN { get; set; } = "";
        public string BIC { get; set; } = "";
        public string IFSC { get; set; } = "";
        public string BranchNumber { get; set; } = "";
        public string SortCode { get; set; } = "";
        public string AccountType { get; set; } = "";
        public string City { get; set; } = "";
        public string Province { get; set; } = "";
        public string Address { get; set; } = "";
        public string PostalCode { get; set; } = "";
        public string IdType { get; set; } = "";
        public string IdNumber { get; set; } = "";
        public string DateofBirth { get; set; } = "";
        public string Nationality { get; set; } = "";
    }

    /// <summary>A POS catalogue item of a merchant.</summary>
    public sealed class Product
    {
        public string ProductID { get; set; }
        public string ProductName { get; set; }
        public string Description { get; set; } = "";
        public decimal Price { get; set; }
        public bool Active { get; set; } = true;
    }

    /// <summary>A SelraRia prepaid card (balance in USD); LinkedUserId is set once an account links it.</summary>
    public sealed class Card
    {
        public string CardNumber { get; set; }
        public string CardID { get; set; }
        public string HolderName { get; set; }
        public string PhoneNumber { get; set; }
        public decimal Balance { get; set; }
        public string LinkedUserId { get; set; }
    }

    /// <summary>One movement on a wallet or card. Those with InPaymentHistory form GetPaymentHistory.</summary>
    public sealed class Txn
    {
        public string Id { get; set; }
        public string UserId { get; set; }
        public string Account { get; set; } = "Wallet";
        public decimal Amount { get; set; }
        public string Currency { get; set; }
        public string Description { get; set; }
        public string Kind { get; set; }
        public DateTime CreatedAt { get; set; }
        public decimal Fee { get; set; }
        public decimal ExchangeRate { get; set; }
        public string Reference { get; set; } = "";
        public string RecipientName { get; set; } = "";
        public string RecipientNumber { get; set; } = "";
        public string BankName { get; set; } = "";
        public decimal AmountToSend { get; set; }
        public string OrderStatus { get; set; } = "Completed";
        public bool InPaymentHistory { get; set; }
    }

    /// <summary>A payment request: RequesterUserId asks PayerUserId for Amount (in Currency).</summary>
    public sealed class Notification
    {
        public string NotificationID { get; set; }
        public string RequesterUserId { get; set; }
        public string PayerUserId { get; set; }
        public decimal Amount { get; set; }
        public string Currency { get; set; }
        /// <summary>What the request quoted the payer (its AmountToDeduct, fee included), debited on approval; 0 when it quoted none: Amount at the exchange rate.</summary>
        public decimal PayerPays { get; set; }
        public string Reference { get; set; } = "";
        public string PaymentRequestType { get; set; } = "SelraRia";
        /// <summary>Pending, Approved or Failed.</summary>
        public string Status { get; set; } = "Pending";
        public string Message { get; set; } = "";
        public DateTime CreatedAt { get; set; }
    }

    public sealed class Otp
    {
        public string TransactionID { get; set; }
        public string Code { get; set; }
        public string Purpose { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string UserId { get; set; }
        public DateTime Created { get; set; }
        public bool Used { get; set; }
        public JsonObject Data { get; set; }
    }

    /// <summary>A KYC / M-Secure upload; Files maps each picture field to the URL it is served at.</summary>
    public sealed class Upload
    {
        public string Id { get; set; }
        public string UploadType { get; set; }
        public string DocumentType { get; set; }
        public string DocumentNumber { get; set; }
        public string ExpiryDate { get; set; }
        public string Status { get; set; } = "Pending";
        public Dictionary<string, string> Files { get; set; } = new Dictionary<string, string>();
    }

    /// <summary>Purchases and requests that are not plain transfers: Airtime, Voucher, CardOrder, CardApplication, POSSale.</summary>
    public sealed class Order
    {
        public string Id { get; set; }
        public string UserId { get; set; }
        public string Kind { get; set; }
        public string Status { get; set; }
        public decimal Amount { get; set; }
        public JsonObject Details { get; set; }
    }

    /// <summary>A top-up waiting on a gateway (card, 3-D Secure, instant EFT).</summary>
    public sealed class Reload
    {
        public string TransactionID { get; set; }
        public string UserId { get; set; }
        /// <summary>CreditCard, CreditCardPOS or InstantEFT.</summary>
        public string Kind { get; set; }
        public string Account { get; set; }
        public decimal Amount { get; set; }
        /// <summary>Pending, Completed or Failed.</summary>
        public string Status { get; set; } = "Pending";
        public CreditCard NewCard { get; set; }
    }

    /// <summary>An international transfer, with the field names MySendMoneyHistory reads.</summary>
    public sealed class MoneyTransfer
    {
        public string MaxiGuid { get; set; }
        public string transection_id { get; set; }
        public string UserId { get; set; }
        public string beneficiary_firstname { get; set; }
        public string beneficiary_lastname { get; set; }
        public string beneficiary_msisdn { get; set; }
        public string beneficiary_country_iso_code { get; set; }
        public string service_name { get; set; }
        public string credit_party_identifier_account { get; set; }
        public string IBAN { get; set; }
        public string payer_id { get; set; }
        public string payer_name { get; set; }
        public string PaymentSpeed { get; set; }
        public string status_message { get; set; }
        public string sent_amount { get; set; }
        public string sent_currency { get; set; }
        public string received_amount { get; set; }
        public string received_currency { get; set; }
        public string fee { get; set; }
        public string creation_date { get; set; }
    }

    /// <summary>
    /// Payment gateways behind the API. Each answers "not paid" unless a test sets it paid.
    /// </summary>
    public sealed class GatewaySwitches
    {
        /// <summary>Card top-ups (app and POS), also card-paid vouchers.</summary>
        public bool CardReloadPaid { get; set; }
        /// <summary>When set, a card top-up first answers ThreeDSecureRedirectRequired and completes on CheckCCReloadStatus.</summary>
        public bool ThreeDSecureRequired { get; set; } = true;
        public bool InstantEftPaid { get; set; }
        public bool PayPalPaid { get; set; }
        /// <summary>Mobile money: Integration/PayNowSync, mobile-money top-ups and vouchers.</summary>
        public bool MobileMoneyPaid { get; set; }
        /// <summary>EFT, retailer and agent deposits (AppTransactions/ReloadByDeposit).</summary>
        public bool DepositPaid { get; set; }
        /// <summary>How long CheckCCReloadStatus waits for a gateway to turn paid before answering Failed.</summary>
        public TimeSpan StatusWait { get; set; } = TimeSpan.FromSeconds(1);
    }

    public sealed class ApiException : Exception
    {
        public ApiException(string message) : base(message) { }
    }

    public sealed class WalletState
    {
        public static readonly JsonSerializerOptions Json = new JsonSerializerOptions
        {
            PropertyNamingPolicy = null,
            Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
            NumberHandling = JsonNumberHandling.AllowReadingFromString
        };

        /// <summary>Every action runs under this lock.</summary>
        public object Sync { get; } = new object();
        public GatewaySwitches Gateways { get; } = new GatewaySwitches();

        // Catalogue data, passed to the app as seeded.
        public JsonArray Countries { get; private set; }
        public JsonArray ExchangeRates { get; private set; }
        public JsonArray Fees { get; private set; }
        public JsonArray Banks { get; private set; }
        public JsonArray MobilePayments { get; private set; }
        public JsonArray MobileMoneys { get; private set; }
        public JsonArray Retailers { get; private set; }
        public JsonArray Networks { get; private set; }
        public JsonArray AirtimeProducts { get; private set; }
        public JsonArray VoucherProducts { get; private set; }
        public JsonArray CardProducts { get; private set; }
        public JsonArray Agents { get; private set; }
        public JsonArray Payers { get; private set; }
        public JsonArray AboutUsContent { get; private set; }
        /// <summary>Limits by country id: the live server's ids, which the app names (it shows the first one's for any other country).</summary>
        public JsonArray AboutLimits { get; private set; }

        public List<User> Users { get; private set; }
        public List<Card> Cards { get; private set; }
        public List<Txn> Transactions { get; private set; }
        public List<Notification> Notifications { get; private set; }
        public List<Otp> Otps { get; } = new List<Otp>();
        public List<Upload> Uploads { get; } = new List<Upload>();
        public List<Order> Orders { get; } = new List<Order>();
        public List<Reload> Reloads { get; } = new List<Reload>();
        public List<MoneyTransfer> MoneyTransfers { get; private set; }
        /// <summary>Uploaded pictures by file name, served at Files/{name}.</summary>
        public Dictionary<string, byte[]> Files { get; } = new Dictionary<string, byte[]>();

        int _next = 5000;

        /// <summary>Loads seed.json from beside the WalletApi assembly.</summary>
        public static WalletState Load()
        {
            var seedPath = Path.Combine(Path.GetDirectoryName(typeof(WalletState).Assembly.Location) ?? AppContext.BaseDirectory, "seed.json");
            if (!File.Exists(seedPath))
            {
                seedPath = Path.Combine(AppContext.BaseDirectory, "seed.json");
            }
            var seed = JsonNode.Parse(File.ReadAllText(seedPath)).AsObject();
            JsonArray A(string name) => seed[name]?.AsArray() ?? new JsonArray();
            List<T> L<T>(string name) => seed[name]?.Deserialize<List<T>>(Json) ?? new List<T>();
            var s = new WalletState
            {
                Countries = A("Countries"), ExchangeRates = A("ExchangeRates"), Fees = A("Fees"), Banks = A("Banks"),
                MobilePayments = A("MobilePayments"), MobileMoneys = A("MobileMoneys"), Retailers = A("Retailers"),
                Networks = A("Networks"), AirtimeProducts = A("AirtimeProducts"), VoucherProducts = A("VoucherProducts"),
                CardProducts = A("CardProducts"), Agents = A("Agents"), Payers = A("Payers"), AboutUsContent = A("AboutUsContent"),
                AboutLimits = A("AboutLimits"),
                Users = L<User>("Users"), Cards = L<Card>("Cards"), Transactions = L<Txn>("Transactions"),
                Notifications = L<Notification>("Notifications"), MoneyTransfers = L<MoneyTransfer>("MoneyTransfers")
            };
            foreach (var u in s.Users)
            {
                u.DisplayName ??= (u.FirstName + " " + u.LastName).Trim();
                u.Token ??= NewToken();
            }
            return s;
        }

        // ---- look-ups a test can use too ----

        /// <summary>The last OTP sent to this phone number or e-mail address, or null.</summary>
        public string LastOtp(string phoneOrEmail)
        {
            lock (Sync)
            {
                return Otps.LastOrDefault(o => SamePhone(o.Phone, phoneOrEmail) || Same(o.Email, phoneOrEmail))?.Code;
            }
        }

        public User FindUserByEmail(string email) => Users.FirstOrDefault(u => Same(u.Email, email));

        public User FindUserByPhone(string phone) => string.IsNullOrWhiteSpace(phone) ? null : Users.FirstOrDefault(u => SamePhone(u.PhoneNumber, phone));

        /// <summary>By e-mail, then phone number.</summary>
        public User FindUser(string emailOrPhone) => FindUserByEmail(emailOrPhone) ?? FindUserByPhone(emailOrPhone);

        public User UserById(string id) => string.IsNullOrEmpty(id) ? null : Users.FirstOrDefault(u => u.Id == id);

        public User UserByToken(string token) => string.IsNullOrEmpty(token) ? null : Users.FirstOrDefault(u => u.Token == token);

        public Card CardOf(User u) => string.IsNullOrEmpty(u.CardID) ? null : Cards.FirstOrDefault(c => c.CardID == u.CardID);

        /// <summary>A card by its client ID, or else by its number (all digits, or the last four).</summary>
        public Card FindCard(string number, string cardId)
        {
            var digits = Digits(number);
            var byId = string.IsNullOrWhiteSpace(cardId) ? null : Cards.FirstOrDefault(c => c.CardID == cardId.Trim());
            if (byId != null)
            {
                return byId;
            }
            return digits.Length >= 12 ? Cards.FirstOrDefault(c => Digits(c.CardNumber) == digits) : null;
        }

        public IEnumerable<Txn> TransactionsOf(User u) => Transactions.Where(t => t.UserId == u.Id);

        public IEnumerable<Notification> PendingRequestsFor(User u) => Notifications.Where(n => n.PayerUserId == u.Id && n.Status == "Pending");

        public JsonObject Country(string id) => Countries.Select(c => c.AsObject()).FirstOrDefault(c => (string)c["Id"] == id);

        /// <summary>ZAR, USD ... of the user's wallet (the country's RealCurrencyCode).</summary>
        public string CurrencyOf(User u) => (string)Country(u.CountryID)?["RealCurrencyCode"] ?? "USD";

        /// <summary>A payment request as the app's request-money step makes it; for tests that need one waiting.</summary>
        public Notification CreatePaymentRequest(User requester, User payer, decimal amount, string reference, string type = "SelraRia")
        {
            lock (Sync)
            {
                var n = new Notification
                {
                    NotificationID = NextId("N"), RequesterUserId = requester.Id, PayerUserId = payer?.Id,
                    Amount = amount, Currency = CurrencyOf(requester), Reference = reference ?? "", PaymentRequestType = type, CreatedAt = DateTime.Now
                };
                n.Message = requester.DisplayName + " has requested " + n.Currency + " " + Money(amount) + " from you" +
                    (string.IsNullOrWhiteSpace(reference) ? "." : " for " + reference + ".");
                Notifications.Add(n);
                return n;
            }
        }

        // ---- helpers for the controllers ----

        public string NextId(string prefix = "") => prefix + (++_next).ToString(CultureInfo.InvariantCulture);

        public static string NewToken() => Guid.NewGuid().ToString("N");

        public Otp SendOtp(string purpose, string phone, string email, string userId, JsonObject data = null)
        {
            var otp = new Otp
            {
                TransactionID = NextId("OTP"), Code = RandomNumberGenerator.GetInt32(0, 1000000).ToString("D6"), Purpose = purpose,
                Phone = phone, Email = email, UserId = userId, Created = DateTime.Now, Data = data ?? new JsonObject()
            };
            Otps.Add(otp);
            Console.WriteLine("[WalletApi] OTP " + otp.Code + " (" + purpose + ") sent to " + phone + " / " + email);
            return otp;
        }

        /// <summary>Checks and spends an OTP found by TransactionID (or by purpose and user when the app sends none).</summary>
        public Otp UseOtp(string transactionId, string code, string purpose, string userId = null)
        {
            var otp = string.IsNullOrWhiteSpace(transactionId)
                ? Otps.LastOrDefault(o => o.Purpose == purpose && o.UserId == userId && !o.Used)
                : Otps.FirstOrDefault(o => o.TransactionID == transactionId && o.Purpose == purpose);
            if (otp == null || otp.Used || DateTime.Now - otp.Created > TimeSpan.FromMinutes(10))
            {
                throw new ApiException("This OTP has expired. Please start again.");
            }
            if (otp.Code != (code ?? "").Trim())
            {
                throw new ApiException("The OTP you entered is incorrect.");
            }
            otp.Used = true;
            return otp;
        }

        /// <summary>Moves money on a wallet or the linked card and writes the ledger line.</summary>
        public Txn Post(User u, string account, decimal amount, string description, string kind)
        {
            if (account == "Card")
            {
                var card = CardOf(u) ?? throw new ApiException("You do not have a linked SelraRia card.");
                if (amount < 0 && card.Balance + amount < 0)
                {
                    throw new ApiException("You have insufficient funds on your card, please top up...");
                }
                card.Balance += amount;
            }
            else
            {
                if (amount < 0 && u.Balance + amount < 0)
                {
                    throw new ApiException("You have insufficient funds in your account, please top up...");
                }
                u.Balance += amount;
            }
            var t = new Txn
            {
                Id = NextId("T"), UserId = u.Id, Account = account, Amount = amount, Currency = account == "Card" ? "USD" : CurrencyOf(u),
                Description = description, Kind = kind, CreatedAt = DateTime.Now
            };
            Transactions.Add(t);
            return t;
        }

        /// <summary>Rate to turn an amount in one currency into another (direct, inverse, or through USD).</summary>
        public decimal Rate(string from, string to)
        {
            if (from == to)
            {
                return 1m;
            }
            foreach (var r in ExchangeRates)
            {
                if ((string)r["FromCurrencyCode"] == from && (string)r["ToCurrencyCode"] == to)
                {
                    return Dec((string)r["Rate"]);
                }
            }
            foreach (var r in ExchangeRates)
            {
                if ((string)r["FromCurrencyCode"] == to && (string)r["ToCurrencyCode"] == from)
                {
                    return 1m / Dec((string)r["Rate"]);
                }
            }
            if (from != "USD" && to != "USD")
            {
                return Rate(from, "USD") * Rate("USD", to);
            }
            throw new ApiException("No exchange rate from " + from + " to " + to + ".");
        }

        public void MakeFriends(User a, User b)
        {
            if (a == b)
            {
                return;
            }
            if (!a.Friends.Contains(b.Id))
            {
                a.Friends.Add(b.Id);
            }
            if (!b.Friends.Contains(a.Id))
            {
                b.Friends.Add(a.Id);
            }
        }

        public static string Money(decimal d) => d.ToString("0.00", CultureInfo.InvariantCulture);

        public static string Date(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);

        public static decimal Dec(string s) =>
            decimal.TryParse((s ?? "").Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? d : 0m;

        public static string Digits(string s) => new string((s ?? "").Where(char.IsDigit).ToArray());

        public static bool Same(string a, string b) =>
            !string.IsNullOrWhiteSpace(a) && string.Equals(a.Trim(), (b ?? "").Trim(), StringComparison.OrdinalIgnoreCase);

        /// <summary>Same number whatever the format: full digits equal, or the last nine digits equal.</summary>
        public static bool SamePhone(string a, string b)
        {
            var da = Digits(a);
            var db = Digits(b);
            if (da.Length < 6 || db.Length < 6)
            {
                return false;
            }
            return da == db || (da.Length >= 9 && db.Length >= 9 && da.Substring(da.Length - 9) == db.Substring(db.Length - 9));
        }

        /// <summary>Country dialling code + national number without its leading zeros.</summary>
        public static string FullPhone(string countryPhoneCode, string number)
        {
            var code = Digits(countryPhoneCode);
            var d = Digits(number);
            if (code.Length > 0 && d.StartsWith(code, StringComparison.Ordinal) && d.Length > code.Length + 7)
            {
                return d;
            }
            return code + d.TrimStart('0');
        }
    }
}
