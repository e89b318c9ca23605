// Stand-in for PayPal.Forms (PayPal checkout and card.io scan): checkout and scan answer Cancelled unless a test's own call sets the next one; nothing is charged.
using System;
using System.Threading.Tasks;
using PayPal.Forms.Abstractions;
using PayPal.Forms.Abstractions.Enum;

namespace PayPal.Forms
{
    public static class CrossPayPalManager
    {
        /// <summary>Answer of the next ScanCard; taken once. Null (the default) means the user cancels.</summary>
        public static ScanCardResult NextScanCardResult { get; set; }

        /// <summary>Whether the payer approves the next checkout; taken once. False (the default) means the payer cancels.</summary>
        public static bool NextCheckoutApproved { get; set; }

        public static PayPalManagerImplementation Current { get; } = new PayPalManagerImplementation();
    }

    public class PayPalManagerImplementation
    {
        readonly object gate = new object();

        public Task<PaymentResult> Buy(PayPalItem item, decimal tax)
        {
            lock (gate)
            {
                var approved = CrossPayPalManager.NextCheckoutApproved;
                CrossPayPalManager.NextCheckoutApproved = false;
                return Task.FromResult(approved
                    ? new PaymentResult { Status = PayPalStatus.Successful, ServerResponse = new PayPalServerResponse { Response = new PayPalResponse { Id = "PAY-" + Guid.NewGuid().ToString("N") } } }
                    : new PaymentResult { Status = PayPalStatus.Cancelled });
            }
        }

        public Task<ScanCardResult> ScanCard(CardIOLogo logo)
        {
            lock (gate)
            {
                var result = CrossPayPalManager.NextScanCardResult ?? new ScanCardResult { Status = PayPalStatus.Cancelled };
                CrossPayPalManager.NextScanCardResult = null;
                return Task.FromResult(result);
            }
        }
    }
}

namespace PayPal.Forms.Abstractions
{
    public enum PayPalStatus
    {
        Cancelled,
        Successful,
        Error
    }

    /// <summary>The item put up for payment; the stand-in charges nothing, so nothing reads it.</summary>
    public class PayPalItem
    {
        public PayPalItem(string name, decimal price, string currency)
        {
        }
    }

    public class PaymentResult
    {
        public PayPalStatus Status { get; set; }
        public string ErrorMessage { get; set; }
        public PayPalServerResponse ServerResponse { get; set; }
    }

    public class PayPalServerResponse
    {
        public PayPalResponse Response { get; set; }
    }

    public class PayPalResponse
    {
        public string Id { get; set; }
    }

    public class ScanCardResult
    {
        public PayPalStatus Status { get; set; }
        public ScannedCard Card { get; set; }
    }

    public enum CreditCardType
    {
        Unrecognized,
        Visa,
        MasterCard,
        Amex,
        Discover,
        JCB
    }

    public class ScannedCard
    {
        public string CardNumber { get; set; }
        public string Cvv { get; set; }
        public int ExpiryMonth { get; set; }
        public int ExpiryYear { get; set; }

        /// <summary>All but the last four digits shown as bullets.</summary>
        public string RedactedCardNumber
        {
            get
            {
                var number = CardNumber ?? "";
                return number.Length <= 4 ? number : new string('•', number.Length - 4) + number.Substring(number.Length - 4);
            }
        }

        /// <summary>The card network read from the number's leading digits.</summary>
        public CreditCardType CardType
        {
            get
            {
                var n = CardNumber ?? "";
                int two = n.Length >= 2 && int.TryParse(n.Substring(0, 2), out var t) ? t : 0;
                int four = n.Length >= 4 && int.TryParse(n.Substring(0, 4), out var f) ? f : 0;
                if (n.StartsWith("4"))
                    return CreditCardType.Visa;
                if ((two >= 51 && two <= 55) || (four >= 2221 && four <= 2720))
                    return CreditCardType.MasterCard;
                if (two == 34 || two == 37)
                    return CreditCardType.Amex;
                if (four == 6011 || two == 65)
                    return CreditCardType.Discover;
                if (two == 35)
                    return CreditCardType.JCB;
                return CreditCardType.Unrecognized;
            }
        }
    }
}

namespace PayPal.Forms.Abstractions.Enum
{
    public enum CardIOLogo
    {
        None
    }
}
