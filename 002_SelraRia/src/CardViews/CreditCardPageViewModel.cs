/*
 * Holds three card fields as strings and raises PropertyChanged through one shared setter, so the
 * bound entries and the card preview refresh whenever any field changes.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace SelraRia.CardViews
{
    /// <summary>
    /// The card that CreditCardPage's entries and card preview bind to.
    /// </summary>
    public class CreditCardPageViewModel : INotifyPropertyChanged
    {
        private string cardNumber;
        private string cardExpirationDate;
        private string cardCvv;

        public event PropertyChangedEventHandler PropertyChanged;

        public string CardNumber
        {
            get => cardNumber;
            set => Set(ref cardNumber, value);
        }

        public string CardExpirationDate
        {
            get => cardExpirationDate;
            set => Set(ref cardExpirationDate, value);
        }

        public string CardCvv
        {
            get => cardCvv;
            set => Set(ref cardCvv, value);
        }

        /// <summary>
        /// Uses ordinal string equality, so assigning the same text again raises no event;
        /// CallerMemberName fills name with the calling property, so setting CardCvv reports
        /// "CardCvv".
        /// </summary>
        private void Set(ref string field, string value, [CallerMemberName] string name = null)
        {
            if (field != value)
            {
                field = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
