// Stand-in for XamarinFastEntry's entry behaviour: formats an Entry's text to a mask and caps its length as the user types.
using System.Linq;
using System.Text;
using Xamarin.Forms;

namespace XamarinFastEntrySample.FastEntry
{
    public class XamarinFastEntryBehaviour : Behavior<Entry>
    {
        /// <summary>'#' takes a digit; any other character is put in by the mask itself (e.g. "####-####").</summary>
        public string Mask { get; set; }

        /// <summary>The most characters the text may hold; 0 or less for no cap.</summary>
        public int MaxLength { get; set; }

        protected override void OnAttachedTo(Entry entry)
        {
            base.OnAttachedTo(entry);
            entry.TextChanged += OnTextChanged;
        }

        protected override void OnDetachingFrom(Entry entry)
        {
            entry.TextChanged -= OnTextChanged;
            base.OnDetachingFrom(entry);
        }

        private void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var entry = (Entry)sender;
            var text = e.NewTextValue ?? string.Empty;
            if (!string.IsNullOrEmpty(Mask))
            {
                text = ApplyMask(text);
            }
            if (MaxLength > 0 && text.Length > MaxLength)
            {
                text = text.Substring(0, MaxLength);
            }
            if (text != (e.NewTextValue ?? string.Empty))
            {
                entry.Text = text;
            }
        }

        private string ApplyMask(string text)
        {
            // The typed digits fill the '#' places in order; a mask character is put in only once a digit follows it.
            var digits = text.Where(c => char.IsDigit(c)).ToList();
            var result = new StringBuilder();
            int next = 0;
            foreach (char m in Mask)
            {
                if (next == digits.Count)
                {
                    break;
                }
                result.Append(m == '#' ? digits[next++] : m);
            }
            return result.ToString();
        }
    }
}
