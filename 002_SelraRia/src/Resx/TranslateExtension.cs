using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SelraRia.Resx;

namespace SelraRia
{
    /// <summary>
    /// The XAML markup extension {i18n:Translate Key}: gives the AppResources text for Key in the
    /// current culture, or Key itself when there is no such text.
    /// </summary>
    [ContentProperty("Text")]
    public class TranslateExtension : IMarkupExtension
    {
        public string Text { get; set; }

        /// <summary>
        /// Does not use the service provider, so code may call it with null.
        /// </summary>
        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Text == null)
            {
                return "";
            }

            return AppResources.ResourceManager.GetString(Text, AppResources.Culture) ?? Text;
        }
    }
}
