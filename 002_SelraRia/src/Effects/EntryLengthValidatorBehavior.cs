using Xamarin.Forms;

namespace SelraRia.Effects
{
    /// <summary>
    /// Keeps an entry's text at most MaxLength characters by cutting off what is typed beyond it.
    /// </summary>
    public class EntryLengthValidatorBehavior : Behavior<Entry>
    {
        public int MaxLength { get; set; }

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

            if (MaxLength > 0 && entry.Text != null && entry.Text.Length > MaxLength)
            {
                entry.Text = entry.Text.Substring(0, MaxLength);
            }
        }
    }
}
