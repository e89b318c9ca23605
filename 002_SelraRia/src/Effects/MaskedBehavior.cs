using Xamarin.Forms;

namespace SelraRia.Effects
{
    /// <summary>
    /// Shapes an entry's text to Mask: each 'X' in the mask is a place for a typed character and
    /// every other mask character is fixed text that is filled in where it belongs. With the mask
    /// "4035 0000 0000 XXXX", typing "1234" gives "4035 0000 0000 1234".
    /// </summary>
    public class MaskedBehavior : Behavior<Entry>
    {
        public string Mask { get; set; }

        protected override void OnAttachedTo(Entry bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.TextChanged += OnEntryTextChanged;
        }

        protected override void OnDetachingFrom(Entry bindable)
        {
            base.OnDetachingFrom(bindable);
            bindable.TextChanged -= OnEntryTextChanged;
        }

        void OnEntryTextChanged(object sender, TextChangedEventArgs e)
        {
            var entry = (Entry)sender;
            var text = entry.Text;

            if (string.IsNullOrEmpty(Mask) || string.IsNullOrEmpty(text))
            {
                return;
            }

            // Deleting keeps the text as it is, so the fixed part can be erased back to empty.
            if (e.OldTextValue != null && text.Length < e.OldTextValue.Length)
            {
                return;
            }

            var masked = text;
            for (int i = 0; i < masked.Length && i < Mask.Length; i++)
            {
                if (Mask[i] != 'X' && masked[i] != Mask[i])
                {
                    masked = masked.Insert(i, Mask[i].ToString());
                }
            }

            if (masked.Length > Mask.Length)
            {
                masked = masked.Substring(0, Mask.Length);
            }

            if (masked != text)
            {
                entry.Text = masked;
            }
        }
    }
}
