// Stand-in for the app's web API: the AppTransactions/ actions (payments, transfers, top-ups, withdrawals, purchases, requests, history).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using static WalletApi.Reply;

namespace WalletApi
{
    static class AppTransactionsController
    {
        public static void Map(IDictionary<string, Func<ApiRequest, object>> a, IDictionary<string, Func<ApiRequest, Task<object>>> async)
        {
            a["AppTransactions/PaySelraRiaUser"] = PaySelraRiaUser;
            a["AppTransactions/SendMoney"] = SendMoney;
            a["AppTransactions/MoneyTransferBeneficiaries"] = r => Ok(r.User.Beneficiaries);
            a["AppTransactions/SendMoneyPayers"] = r => Ok(r.S.Payers.Where(p => (string)p["CountryID"] == (r.Data != null ? r.Get("CountryID") : r.RequestData)).ToList());
            a["AppTransactions/GetPaymentHistory"] = GetPaymentHistory;
            a["AppTransactions/MoneyTransferTransactionHistory"] = r =>
            {
                var u = r.User;
                return Ok(r.S.MoneyTransfers.Where(m => m.UserId == u.Id).Reverse().ToList());
            };
            a["AppTransactions/RequestPayment"] = RequestPayment;
            a["AppTransactions/CheckPaymentRequestStatus"] = CheckPaymentRequestStatus;
            a["AppTransactions/ConfirmPaymentRequest"] = ConfirmPaymentRequest;
            a["AppTransactions/ReloadCreditCard"] = r => ReloadCreditCard(r, pos: false);
            a["AppTransactions/ReloadCreditCardPOS"] = r => ReloadCreditCard(r, pos: true);
            async["AppTransactions/CheckCCReloadStatus"] = CheckCCReloadStatus;
            a["AppTransactions/ReloadViaPayPal"] = ReloadViaPayPal;
            a["AppTransactions/ReloadByInternetBanking"] = ReloadByInternetBanking;
            a["AppTransactions/ReloadByDeposit"] = ReloadByDeposit;
            a["AppTransactions/ReloadByMobileMoney"] = ReloadByMobileMoney;
            a["AppTransactions/WithdrawBankAccount"] = WithdrawBankAccount;
            a["AppTransactions/WithdrawPayPal"] = WithdrawPayPal;
            a["AppTransactions/WithdrawAgentCashPickup"] = WithdrawAgentCashPickup;
            a["AppTransactions/WithdrawMobilePmt"] = WithdrawMobilePmt;
            a["AppTransactions/WithdrawSelraRiaCard"] = WithdrawSelraRiaCard;
            a["AppTransactions/BuyAirtime"] = BuyAirtime;
            a["AppTransactions/BuyVoucher"] = BuyVoucher;
            a["AppTransactions/BuyCard"] = BuyCard;
        }

        /// <summary>"Card" for the linked SelraRia card, else the wallet.</summary>
        static string Account(ApiRequest r) => string.Equals(r.Get("CurrentAccount"), "Card", StringComparison.OrdinalIgnoreCase) ? "Card" : "Wallet";

        /// <summary>The amounts every transfer sends (in cents): what the recipient gets, what is taken, the fee, the rate.</summary>
        sealed class Amounts
        {
            public decimal Send, Deduct, Fee, Rate;
        }

        static Amounts AmountsOf(ApiRequest r)
        {
            var m = new Amounts { Send = r.Cents("AmountToSend"), Deduct = r.Cents("AmountToDeduct"), Fee = r.Cents("Fee"), Rate = r.Cents("ExchangeRate") };
            Require(m.Send > 0 && m.Deduct > 0, "Please enter an amount.");
            return m;
        }

        /// <summary>Takes the money and writes the sender's line, listed in GetPaymentHistory.</summary>
        static Txn Debit(ApiRequest r, User u, string account, Amounts m, string description, string name, string number, string bank, string status)
        {
            var t = r.S.Post(u, account, -m.Deduct, description, "Payment");
            t.Fee = m.Fee;
            t.ExchangeRate = m.Rate;
            t.AmountToSend = m.Send;
            t.Reference = r.Get("PaymentReference") ?? "";
            t.RecipientName = name ?? "";
            t.RecipientNumber = number ?? "";
            t.BankName = bank ?? "";
            t.OrderStatus = status;
            t.InPaymentHistory = true;
            return t;
        }

        // ---- to a SelraRia account (user, merchant, NGO; also card to own wallet) ----

        static object PaySelraRiaUser(ApiRequest r)
        {
            var u = r.User;
            var account = Account(r);
            var m = AmountsOf(r);
            var to = r.S.UserById(r.Get("RecipientID")) ?? r.S.FindUserByPhone(r.Get("RecipientNumber"));
            Require(to != null, "The recipient could not be found.");
            Require(to != u || account == "Card", "You cannot send money to yourself.");
            var ownCard = to == u;
            var t = Debit(r, u, account, m, ownCard ? "Card to wallet" : "Payment to " + to.DisplayName, to.DisplayName, to.PhoneNumber, "SelraRia", "Completed");
            var c = r.S.Post(to, "Wallet", m.Send, ownCard ? "Card to wallet" : "Payment from " + u.DisplayName, "Received");
            c.Reference = t.Reference;
            if (!ownCard && to.UserType == "1" && u.UserType == "1")
            {
                r.S.MakeFriends(u, to);
            }
            return Ok(t.Id, "Completed");
        }

        // ---- SendMoney: Type 1 mobile money, 2 bank, 4 integrated bank, 3 SelraRia card, 6/7/8 abroad ----

        static object SendMoney(ApiRequest r)
        {
            var u = r.User;
            var type = r.Get("Type");
            var account = Account(r);
            var m = AmountsOf(r);
            string name = r.Get("RecipientName"), number = r.Get("RecipientNumber");
            switch (type)
            {
                case "1":
                {
                    var provider = r.S.MobilePayments.FirstOrDefault(p => (string)p["Id"] == r.Get("MobilePmtID"));
                    Require(provider != null, "Please choose the mobile money provider.");
                    Require(!Blank(number), "A phone number is required.");
                    if (!u.MobilePmts.Any(x => WalletState.SamePhone(x.AccountNumber, number) && x.BankID == (string)provider["Id"]))
                    {
                        u.MobilePmts.Add(new MobilePmt
                        {
                            Id = r.S.NextId("MP"), AccounName = name, AccountNumber = number, BankID = (string)provider["Id"],
                            BankName = (string)provider["BankName"], CountryID = (string)provider["CountryID"], ImagePath = (string)provider["ImagePath"] ?? ""
                        });
                    }
                    return Ok(Debit(r, u, account, m, "Mobile money to " + name, name, number, (string)provider["BankName"], "Pending").Id, "Pending");
                }
                case "2":
                case "4":
                {
                    string accName = r.Get("AccountName"), accNumber = r.Get("AccountNumber"), bankName = r.Get("BankName");
                    Require(!Blank(accName), "An account holder name is required.");
                    Require(!Blank(accNumber), "An account number is required.");
                    Require(!Blank(bankName), "A bank name is required.");
                    SaveBankAccount(r, u, accName, accNumber, bankName, r.Get("BranchCode"), r.Get("BankID"), r.Get("RecipientCountryID") ?? u.CountryID);
                    var status = type == "4" ? "Completed" : "Pending";
                    return Ok(Debit(r, u, account, m, "Bank transfer to " + accName, accName, accNumber, bankName, status).Id, status);
                }
                case "3":
                {
                    var card = r.S.FindCard(r.Get("CardNumber"), r.Get("CardID"));
                    Require(card != null, "The SelraRia card could not be found.");
                    Require(!(account == "Card" && r.S.CardOf(u) == card), "You cannot send from a card to the same card.");
                    var own = r.S.CardOf(u) == card;
                    var t = Debit(r, u, account, m, own ? "Wallet to card" : "SelraRia card " + card.CardID, card.HolderName, card.CardID, "SelraRia Card", "Completed");
                    PaySelraRiaCard(r, u, card, m.Send, own ? "Wallet to card" : "Card top-up from " + u.DisplayName);
                    return Ok(t.Id, "Completed");
                }
                case "6":
                case "7":
                case "8":
                    return SendAbroad(r, u, account, m, type);
            }
            throw new ApiException("This type of transfer is not supported.");
        }

        /// <summary>
        /// Credits a SelraRia card with what was sent (on its owner's card account, <paramref name="ownerLine"/> their line;
        /// an unlinked card on its own balance), and remembers it, other than the user's own, for the card list.
        /// </summary>
        static void PaySelraRiaCard(ApiRequest r, User u, Card card, decimal amount, string ownerLine)
        {
            var owner = r.S.UserById(card.LinkedUserId);
            if (owner != null)
            {
                r.S.Post(owner, "Card", amount, ownerLine, "Received");
            }
            else
            {
                card.Balance += amount;
            }
            if (r.S.CardOf(u) != card && !u.SelraRiaCards.Any(x => x.CardNumber.EndsWith("| " + card.CardID, StringComparison.Ordinal)))
            {
                u.SelraRiaCards.Add(new SavedCard { CardNumber = card.CardNumber + " | " + card.CardID, BeneficiaryName = card.HolderName, BeneficiaryNumber = card.PhoneNumber });
            }
        }

        static void SaveBankAccount(ApiRequest r, User u, string name, string number, string bank, string branch, string bankId, string countryId)
        {
            if (!u.BankAccounts.Any(b => b.AccountNumber == number && WalletState.Same(b.BankName, bank)))
            {
                u.BankAccounts.Add(new BankAccount
                {
                    Id = r.S.NextId("BA"), AccountName = name, AccountNumber = number, BankName = bank, BankBranchCode = branch ?? "",
                    BankID = bankId ?? "", CountryID = countryId
                });
            }
        }

        /// <summary>Types 6 mobile wallet, 7 bank account, 8 cash pick-up; SendMoneyData carries the payer and beneficiary.</summary>
        static object SendAbroad(ApiRequest r, User u, string account, Amounts m, string type)
        {
            JsonObject d;
            try
            {
                d = JsonNode.Parse(r.Form.TryGetValue("SendMoneyData", out var smd) && !Blank(smd) ? smd : "{}") as JsonObject;
            }
            catch (JsonException)
            {
                d = null;
            }
            Require(d != null, "The beneficiary details could not be read.");
            var payer = r.S.Payers.FirstOrDefault(p => (string)p["payer_id"] == ApiRequest.Text(d["payer_id"]));
            Require(payer != null, "Please choose a payout partner.");
            var b = d["beneficiary"] as JsonObject ?? new JsonObject();
            var cp = d["credit_party_identifier"] as JsonObject ?? new JsonObject();
            string first = ApiRequest.Text(b["firstname"]), last = ApiRequest.Text(b["lastname"]), msisdn = ApiRequest.Text(b["msisdn"]) ?? ApiRequest.Text(cp["msisdn"]);
            Require(!Blank(first) && !Blank(last), "The beneficiary's first and last name are required.");
            var service = type == "6" ? "MobileWallet" : type == "7" ? "BankAccount" : "CashPickup";
            string bankAccount = ApiRequest.Text(cp["bank_account_number"]) ?? "", iban = ApiRequest.Text(cp["iban"]) ?? "";
            Require(type != "7" || !Blank(bankAccount) || !Blank(iban), "The beneficiary's account number is required.");
            Require(type == "7" || !Blank(msisdn), "The beneficiary's phone number is required.");
            var sentCurrency = account == "Card" ? "USD" : r.S.CurrencyOf(u);
            var payerCurrency = (string)payer["currency"];
            var t = Debit(r, u, account, m, "Money transfer to " + first + " " + last, first + " " + last, type == "7" ? bankAccount + iban : msisdn, (string)payer["name"], "Pending");
            t.InPaymentHistory = false;
            var mt = new MoneyTransfer
            {
                MaxiGuid = Guid.NewGuid().ToString(), transection_id = t.Id, UserId = u.Id, beneficiary_firstname = first, beneficiary_lastname = last,
                beneficiary_msisdn = msisdn ?? "", beneficiary_country_iso_code = ApiRequest.Text(b["country_iso_code"]) ?? (string)payer["country_iso_code"],
                service_name = service, credit_party_identifier_account = bankAccount, IBAN = iban, payer_id = (string)payer["payer_id"],
                payer_name = (string)payer["name"], PaymentSpeed = (string)payer["PaymentSpeed"],
                status_message = type == "6" ? "COMPLETED" : type == "8" ? "AVAILABLE" : "CONFIRMED",
                sent_amount = WalletState.Money(m.Deduct), sent_currency = sentCurrency,
                received_amount = WalletState.Money(m.Send), received_currency = payerCurrency, fee = WalletState.Money(m.Fee),
                creation_date = WalletState.Date(DateTime.Now)
            };
            r.S.MoneyTransfers.Add(mt);
            if (!u.Beneficiaries.Any(x => WalletState.Same(x.FirstName, first) && WalletState.Same(x.LastName, last) && x.PayerId == mt.payer_id))
            {
                u.Beneficiaries.Add(new Beneficiary
                {
                    FirstName = first, LastName = last, Email = ApiRequest.Text(b["email"]) ?? "", PhoneNumber = msisdn ?? "",
                    CountryID = (string)payer["CountryID"], CountryIsoCode = mt.beneficiary_country_iso_code,
                    CountryName = (string)r.S.Country((string)payer["CountryID"])?["Country"] ?? "", PayerId = mt.payer_id, PayerName = mt.payer_name,
                    ServiceId = (string)payer["service_id"], ServiceName = service, AccountNumber = bankAccount, IBAN = iban,
                    BIC = ApiRequest.Text(cp["swift_bic_code"]) ?? "", IFSC = ApiRequest.Text(cp["ifs_code"]) ?? "", BranchNumber = ApiRequest.Text(cp["branch_number"]) ?? "",
                    SortCode = ApiRequest.Text(cp["sort_code"]) ?? "", AccountType = ApiRequest.Text(cp["account_type"]) ?? "", City = ApiRequest.Text(b["city"]) ?? "",
                    Province = ApiRequest.Text(b["province_state"]) ?? "", Address = ApiRequest.Text(b["address"]) ?? "", PostalCode = ApiRequest.Text(b["postal_code"]) ?? "",
                    IdType = ApiRequest.Text(b["id_type"]) ?? "", IdNumber = ApiRequest.Text(b["id_number"]) ?? "", DateofBirth = ApiRequest.Text(b["date_of_birth"]) ?? "",
                    Nationality = ApiRequest.Text(b["nationality_country_iso_code"]) ?? ""
                });
            }
            return Ok(mt.transection_id, mt.status_message);
        }

        static object GetPaymentHistory(ApiRequest r)
        {
            var u = r.User;
            return Ok(r.S.TransactionsOf(u).Where(t => t.InPaymentHistory).OrderByDescending(t => t.CreatedAt).Select(t => new Dictionary<string, object>
            {
                ["Id"] = t.Id, ["ReceipientName"] = t.RecipientName, ["ReceipientNumber"] = t.RecipientNumber, ["BankName"] = t.BankName,
                ["AmountToSend"] = WalletState.Money(t.AmountToSend), ["AmountToDeduct"] = WalletState.Money(-t.Amount), ["Fee"] = WalletState.Money(t.Fee),
                ["OrderStatus"] = t.OrderStatus, ["PaymentReference"] = t.Reference, ["CreatedAt"] = WalletState.Date(t.CreatedAt)
            }).ToList());
        }

        // ---- payment requests: RequestPayment makes one, the payer approves or declines it ----

        /// <summary>
        /// RequestData as PaySelraRiaUser's: AmountToSend (cents) asked of RecipientID (or RecipientNumber), AmountToDeduct (cents) they pay, PaymentReference,
        /// and PaymentRequestType ("SelraRia", or "SelraRiaGateway" for a POS wallet payment). With no SelraRia payer
        /// ("NonSelraRia"/SocialPay) the answer is a link to share.
        /// </summary>
        static object RequestPayment(ApiRequest r)
        {
            var u = r.User;
            var amount = r.Cents("AmountToSend");
            Require(amount > 0, "Please enter an amount.");
            var payer = r.S.UserById(r.Get("RecipientID")) ?? r.S.FindUserByPhone(r.Get("RecipientNumber"));
            var type = r.Get("PaymentRequestType") ?? r.Get("RequestType");
            var social = payer == null && (WalletState.Same(type, "NonSelraRia") || WalletState.Same(r.Get("Type"), "SocialPay"));
            Require(payer != null || social, "The person you are requesting from is not registered on SelraRia.");
            Require(payer != u, "You cannot request money from yourself.");
            var n = r.S.CreatePaymentRequest(u, payer, amount, r.Get("PaymentReference"), Blank(type) || WalletState.Same(type, "NonSelraRia") ? "SelraRia" : type);
            n.PayerPays = r.Cents("AmountToDeduct");
            if (social)
            {
                return Ok(r.BaseUrl + "Pay/" + n.NotificationID, "Share this link to be paid");
            }
            return Ok(n.NotificationID, "Pending");
        }

        /// <summary>RequestData = NotificationID: ResponseDesc Pending, Completed or Failed (for the one who asked).</summary>
        static object CheckPaymentRequestStatus(ApiRequest r)
        {
            var u = r.User;
            var id = r.Data != null ? r.Get("NotificationID") : r.RequestData;
            var n = r.S.Notifications.FirstOrDefault(x => x.NotificationID == id && x.RequesterUserId == u.Id);
            Require(n != null, "The payment request could not be found.");
            return Ok(n.NotificationID, n.Status == "Approved" ? "Completed" : n.Status);
        }

        static object ConfirmPaymentRequest(ApiRequest r)
        {
            var u = r.User;
            var n = r.S.Notifications.FirstOrDefault(x => x.NotificationID == r.Get("NotificationID") && x.PayerUserId == u.Id);
            Require(n != null, "The payment request could not be found.");
            Require(n.Status == "Pending", "This payment request has already been answered.");
            var status = r.Get("Status");
            if (!string.Equals(status, "Approved", StringComparison.OrdinalIgnoreCase))
            {
                n.Status = "Failed";
                return Ok(n.NotificationID, "Declined");
            }
            var requester = r.S.UserById(n.RequesterUserId);
            var debit = n.PayerPays > 0 ? n.PayerPays : Math.Round(n.Amount * r.S.Rate(n.Currency, r.S.CurrencyOf(u)), 2);
            var t = r.S.Post(u, "Wallet", -debit, "Payment to " + requester.DisplayName, "Payment");
            t.RecipientName = requester.DisplayName;
            t.RecipientNumber = requester.PhoneNumber;
            t.BankName = "SelraRia";
            t.AmountToSend = n.Amount;
            t.Reference = n.Reference;
            t.InPaymentHistory = true;
            r.S.Post(requester, "Wallet", n.Amount, "Payment from " + u.DisplayName, "Received").Reference = n.Reference;
            n.Status = "Approved";
            if (requester.UserType == "1" && u.UserType == "1")
            {
                r.S.MakeFriends(u, requester);
            }
            return Ok(n.NotificationID, "Approved");
        }

        // ---- top-ups through gateways ----

        /// <summary>Card top-up of the wallet or card (POS: a card sale into the merchant's wallet).</summary>
        static object ReloadCreditCard(ApiRequest r, bool pos)
        {
            var u = r.User;
            var amount = r.Cents("AmountToRecharge");
            Require(amount > 0, "Please enter an amount.");
            var reload = new Reload
            {
                TransactionID = r.S.NextId("CC"), UserId = u.Id, Kind = pos ? "CreditCardPOS" : "CreditCard", Account = pos ? "Wallet" : Account(r),
                Amount = amount
            };
            Require(reload.Account == "Wallet" || r.S.CardOf(u) != null, "You do not have a linked SelraRia card.");
            if (r.Get("vPaymentType") == "Token")
            {
                Require(u.CreditCards.Any(c => c.Token == r.Get("vToken")), "The saved card could not be found.");
            }
            else
            {
                var number = WalletState.Digits(r.Get("cNumber"));
                Require(number.Length >= 12 && number.Length <= 19, "The card number is not valid.");
                var display = r.Get("cardDisplay");
                reload.NewCard = new CreditCard
                {
                    Token = "tok_" + WalletState.NewToken().Substring(0, 12), CardType = Blank(r.Get("CardType")) ? "Unknown" : r.Get("CardType"),
                    CreditCardDisplay = Blank(display) ? "**** **** **** " + number[^4..] : display
                };
            }
            r.S.Reloads.Add(reload);
            var data = new Dictionary<string, object> { ["URL"] = r.BaseUrl + "Gateway/" + reload.TransactionID, ["TransactionID"] = reload.TransactionID };
            if (r.S.Gateways.ThreeDSecureRequired)
            {
                return Ok(data, "ThreeDSecureRedirectRequired");
            }
            if (r.S.Gateways.CardReloadPaid)
            {
                Complete(r.S, reload);
                return Ok(data, "Completed");
            }
            reload.Status = "Failed";
            return Ok(data, "Failed");
        }

        static void Complete(WalletState s, Reload reload)
        {
            var u = s.UserById(reload.UserId);
            var what = reload.Kind == "InstantEFT" ? "Instant EFT top-up" : reload.Kind == "CreditCardPOS" ? "Card sale" : "Card top-up";
            s.Post(u, reload.Account, reload.Amount, what, "Reload").Reference = reload.TransactionID;
            if (reload.NewCard != null && reload.Kind == "CreditCard")
            {
                u.CreditCards.Add(reload.NewCard);
            }
            if (reload.Kind == "CreditCardPOS")
            {
                s.Orders.Add(new Order { Id = s.NextId("S"), UserId = u.Id, Kind = "POSSale", Status = "Paid", Amount = reload.Amount, Details = new JsonObject { ["PaymentType"] = "Credit Card", ["TransactionID"] = reload.TransactionID } });
            }
            reload.Status = "Completed";
        }

        static bool Paid(WalletState s, Reload reload) => reload.Kind == "InstantEFT" ? s.Gateways.InstantEftPaid : s.Gateways.CardReloadPaid;

        /// <summary>RequestData = TransactionID. Waits up to Gateways.StatusWait for the gateway, then Completed or Failed.</summary>
        static async Task<object> CheckCCReloadStatus(ApiRequest r)
        {
            var s = r.S;
            var deadline = DateTime.UtcNow + s.Gateways.StatusWait;
            var id = r.Data != null ? r.Get("TransactionID") : r.RequestData;
            while (true)
            {
                lock (s.Sync)
                {
                    var u = r.User;
                    var reload = s.Reloads.FirstOrDefault(x => x.TransactionID == id && x.UserId == u.Id);
                    if (reload == null)
                    {
                        return Ok(id, "Failed");
                    }
                    if (reload.Status == "Pending" && Paid(s, reload))
                    {
                        Complete(s, reload);
                    }
                    if (reload.Status != "Pending" || DateTime.UtcNow >= deadline)
                    {
                        if (reload.Status == "Pending")
                        {
                            reload.Status = "Failed";
                        }
                        return Ok(id, reload.Status);
                    }
                }
                await Task.Delay(50);
            }
        }

        static object ReloadViaPayPal(ApiRequest r)
        {
            var u = r.User;
            var amount = r.Cents("AmountToRecharge");
            var paymentId = r.Get("PaymentID");
            Require(amount > 0, "Please enter an amount.");
            if (!r.S.Gateways.PayPalPaid || Blank(paymentId))
            {
                return Fail("The PayPal payment could not be verified.", "{}");
            }
            if (r.S.Transactions.Any(t => t.Kind == "Reload" && t.Reference == paymentId))
            {
                return Fail("This PayPal payment has already been used.", "{}");
            }
            var t = r.S.Post(u, Account(r), amount, "PayPal top-up", "Reload");
            t.Reference = paymentId;
            t.Fee = r.Cents("Fee");
            return Ok(new Dictionary<string, object> { ["TransactionID"] = t.Id, ["PaymentID"] = paymentId }, "Completed");
        }

        static object ReloadByInternetBanking(ApiRequest r)
        {
            var u = r.User;
            var amount = r.Cents("AmountToRecharge");
            Require(amount > 0, "Please enter an amount.");
            var reload = new Reload { TransactionID = r.S.NextId("EFT"), UserId = u.Id, Kind = "InstantEFT", Account = Account(r), Amount = amount };
            Require(reload.Account == "Wallet" || r.S.CardOf(u) != null, "You do not have a linked SelraRia card.");
            r.S.Reloads.Add(reload);
            return Ok(new Dictionary<string, object> { ["URL"] = r.BaseUrl + "Gateway/" + reload.TransactionID, ["TransactionID"] = reload.TransactionID }, "RedirectRequired");
        }

        /// <summary>EFT, retailer or agent deposit (DepositType): credited when the deposit gateway says paid.</summary>
        static object ReloadByDeposit(ApiRequest r)
        {
            var u = r.User;
            var amount = r.Cents("AmountToRecharge");
            Require(amount > 0, "Please enter an amount.");
            var reference = r.S.NextId("DEP");
            if (!r.S.Gateways.DepositPaid)
            {
                return Fail("No payment has been received for reference " + reference + ".");
            }
            var what = r.Get("DepositType") ?? "EFT";
            var t = r.S.Post(u, Account(r), amount, what + " top-up", "Reload");
            t.Reference = reference;
            t.Fee = r.Cents("Fee");
            return Ok(new Dictionary<string, object> { ["Reference"] = reference, ["TransactionID"] = t.Id }, "Completed");
        }

        static object ReloadByMobileMoney(ApiRequest r)
        {
            var u = r.User;
            var amount = r.Cents("AmountToRecharge");
            Require(amount > 0, "Please enter an amount.");
            Require(!Blank(r.Get("PhoneNumber")), "A phone number is required.");
            if (!r.S.Gateways.MobileMoneyPaid)
            {
                return Fail("The mobile money payment was not completed.");
            }
            var t = r.S.Post(u, Account(r), amount, "Mobile money top-up", "Reload");
            t.Reference = r.Get("PhoneNumber");
            t.Fee = r.Cents("Fee");
            return Ok(new Dictionary<string, object> { ["TransactionID"] = t.Id }, "Completed");
        }

        // ---- withdrawals ----

        static object WithdrawBankAccount(ApiRequest r)
        {
            var u = r.User;
            var m = AmountsOf(r);
            string name = r.Get("AccountName"), number = r.Get("AccountNumber"), bank = r.Get("BankName");
            Require(!Blank(name), "An account holder name is required.");
            Require(!Blank(number), "An account number is required.");
            Require(!Blank(bank), "A bank name is required.");
            SaveBankAccount(r, u, name, number, bank, r.Get("BranchCode"), r.Get("BankID"), u.CountryID);
            return Ok(Debit(r, u, Account(r), m, "Withdrawal to " + bank, name, number, bank, "Pending").Id, "Pending");
        }

        static object WithdrawPayPal(ApiRequest r)
        {
            var u = r.User;
            var m = AmountsOf(r);
            string name = r.Get("AccountName"), email = r.Get("AccountNumber");
            Require(!Blank(email) && email.Contains('@'), "A PayPal e-mail address is required.");
            if (!u.PayPalAccounts.Any(p => WalletState.Same(p.AccountName, email)))
            {
                u.PayPalAccounts.Add(new PayPalAccount { AccountName = email });
            }
            return Ok(Debit(r, u, Account(r), m, "Withdrawal to PayPal", name, email, "PayPal", "Pending").Id, "Pending");
        }

        static object WithdrawAgentCashPickup(ApiRequest r)
        {
            var u = r.User;
            var m = AmountsOf(r);
            var code = System.Security.Cryptography.RandomNumberGenerator.GetInt32(0, 100000000).ToString("D8");
            var t = Debit(r, u, Account(r), m, "Cash pick-up at agent", r.Get("AccountName") ?? u.DisplayName, r.Get("AccountNumber") ?? u.PhoneNumber, "Agent", "Pending");
            t.Reference = code;
            return Ok(new Dictionary<string, object> { ["TransactionID"] = t.Id, ["PickupCode"] = code }, "Pending");
        }

        static object WithdrawMobilePmt(ApiRequest r)
        {
            var u = r.User;
            var m = AmountsOf(r);
            string name = r.Get("AccountName"), number = r.Get("AccountNumber"), providerId = r.Get("BankID");
            Require(!Blank(number), "A phone number is required.");
            var provider = r.S.MobilePayments.Concat(r.S.MobileMoneys).FirstOrDefault(p => (string)p["Id"] == providerId);
            var providerName = (string)provider?["BankName"] ?? "Mobile money";
            if (!u.MobilePmts.Any(x => WalletState.SamePhone(x.AccountNumber, number)))
            {
                u.MobilePmts.Add(new MobilePmt { Id = r.S.NextId("MP"), AccounName = name, AccountNumber = number, BankID = providerId, BankName = providerName, CountryID = r.Get("CountryID") ?? u.CountryID });
            }
            return Ok(Debit(r, u, Account(r), m, "Withdrawal to " + providerName, name, number, providerName, "Pending").Id, "Pending");
        }

        static object WithdrawSelraRiaCard(ApiRequest r)
        {
            var u = r.User;
            var m = AmountsOf(r);
            var account = Account(r);
            var card = r.S.FindCard(r.Get("CardNumber"), r.Get("CardID"));
            Require(card != null, "The SelraRia card could not be found.");
            Require(!(account == "Card" && r.S.CardOf(u) == card), "You cannot send from a card to the same card.");
            var t = Debit(r, u, account, m, "Withdrawal to SelraRia card " + card.CardID, card.HolderName, card.CardID, "SelraRia Card", "Completed");
            PaySelraRiaCard(r, u, card, m.Send, "Card top-up from " + u.DisplayName);
            return Ok(t.Id, "Completed");
        }

        // ---- purchases ----

        /// <summary>The price of a catalogue item in the user's wallet currency.</summary>
        static decimal Price(WalletState s, User u, JsonNode product)
        {
            var currency = (string)s.Country(u.CountryID)?["Currency"];
            var field = currency == "maxiRand" ? "MaxiRandPrice" : currency == "maxiKwanza" && product["MaxiKwanzaPrice"] != null ? "MaxiKwanzaPrice" : "MaxiDollarPrice";
            return WalletState.Dec((string)product[field]);
        }

        static Order Record(WalletState s, User u, string kind, decimal amount, JsonObject details)
        {
            var o = new Order { Id = s.NextId("O"), UserId = u.Id, Kind = kind, Status = "Completed", Amount = amount, Details = details };
            s.Orders.Add(o);
            return o;
        }

        static object BuyAirtime(ApiRequest r)
        {
            var u = r.User;
            var p = r.S.AirtimeProducts.FirstOrDefault(x => (string)x["Id"] == r.Get("ProductID"));
            Require(p != null, "Please choose a product.");
            var number = Blank(r.Get("OtherNumber")) ? r.Get("PhoneNumber") : r.Get("OtherNumber");
            Require(WalletState.Digits(number).Length >= 7, "Please enter a valid phone number.");
            var price = Price(r.S, u, p);
            var t = r.S.Post(u, "Wallet", -price, (string)p["Productheader"] + " airtime for " + number, "Airtime");
            var o = Record(r.S, u, "Airtime", price, new JsonObject { ["ProductID"] = (string)p["Id"], ["Product"] = (string)p["Productheader"], ["Network"] = (string)p["ProviderName"], ["PhoneNumber"] = number });
            t.Reference = o.Id;
            return Ok(o.Id, "You have bought " + (string)p["Productheader"] + " for " + number + ".");
        }

        /// <summary>TV subscription, paid from the wallet, the card (USD price), or a card/mobile gateway (CC / Mobile).</summary>
        static object BuyVoucher(ApiRequest r)
        {
            var u = r.User;
            var p = r.S.VoucherProducts.FirstOrDefault(x => (string)x["Id"] == r.Get("ProductID"));
            Require(p != null, "Please choose a product.");
            var subscription = r.Get("SubscriptionNumber");
            Require(!Blank(subscription), "A subscription number is required.");
            Require(!Blank(r.Get("SubscriberName")), "The subscriber's name is required.");
            var how = r.Get("CurrentAccount") ?? "Wallet";
            decimal price;
            if (how == "CC" || how == "Mobile")
            {
                Require(how == "CC" ? r.S.Gateways.CardReloadPaid : r.S.Gateways.MobileMoneyPaid, how == "CC" ? "The card payment was not completed." : "The mobile money payment was not completed.");
                price = Price(r.S, u, p);
            }
            else
            {
                var account = how == "Card" ? "Card" : "Wallet";
                price = account == "Card" ? WalletState.Dec((string)p["MaxiDollarPrice"]) : Price(r.S, u, p);
                r.S.Post(u, account, -price, (string)p["ProviderName"] + " " + (string)p["Productheader"] + " for " + subscription, "Voucher");
            }
            var o = Record(r.S, u, "Voucher", price, new JsonObject
            {
                ["ProductID"] = (string)p["Id"], ["Provider"] = (string)p["ProviderName"], ["Product"] = (string)p["Productheader"], ["SubscriptionNumber"] = subscription,
                ["SubscriberName"] = r.Get("SubscriberName"), ["SubscriberAddress"] = r.Get("SubscriberAddress") ?? "", ["PhoneNumber"] = r.Get("PhoneNumber") ?? "", ["PaidWith"] = how
            });
            var reply = Ok(o.Id, "Your " + (string)p["ProviderName"] + " subscription (" + (string)p["Productheader"] + ") for " + subscription + " has been paid.");
            var card = r.S.CardOf(u);
            reply["QueryResult"] = new[]
            {
                new Dictionary<string, object>
                {
                    ["Balances"] = new[]
                    {
                        new Dictionary<string, object> { ["currency"] = r.S.CurrencyOf(u), ["amount"] = Math.Round(u.Balance, 2) },
                        new Dictionary<string, object> { ["currency"] = "USD", ["amount"] = Math.Round(card?.Balance ?? 0m, 2) }
                    }
                }
            };
            return reply;
        }

        static object BuyCard(ApiRequest r)
        {
            var u = r.User;
            var p = r.S.CardProducts.FirstOrDefault(x => (string)x["Id"] == r.Get("ProductID"));
            Require(p != null, "Please choose a card.");
            Require(!Blank(r.Get("Name")) && !Blank(r.Get("AddressOne")) && WalletState.Digits(r.Get("PhoneNumber")).Length >= 7, "Please fill in all the required information.");
            var price = Price(r.S, u, p);
            var t = r.S.Post(u, "Wallet", -price, "Card order: " + (string)p["Productname"], "CardOrder");
            var o = Record(r.S, u, "CardOrder", price, new JsonObject
            {
                ["ProductID"] = (string)p["Id"], ["Product"] = (string)p["Productname"], ["Name"] = r.Get("Name"), ["Surname"] = r.Get("Surname") ?? "",
                ["PhoneNumber"] = r.Get("PhoneNumber"), ["CountryID"] = r.Get("CountryID") ?? "", ["Province"] = r.Get("Province") ?? "",
                ["AddressOne"] = r.Get("AddressOne"), ["AddressTwo"] = r.Get("AddressTwo") ?? "", ["PostalCode"] = r.Get("PostalCode") ?? ""
            });
            o.Status = "Received";
            t.Reference = o.Id;
            return Ok(new Dictionary<string, object> { ["OrderID"] = o.Id, ["Status"] = o.Status }, "Your order has been received");
        }
    }
}
