// Stand-in for the Plugin.Iconize font modules other than Material Design Icons: each names its font and holds no icons (missing art is a blank placeholder).
namespace Plugin.Iconize.Fonts
{
    public sealed class EntypoPlusModule : IconModule
    {
        /// <summary>
        /// With an empty icon list, HasIcon is false for every key, so Iconize.FindIconForKey never
        /// finds a key in this module, while the plugin's module lists its font's glyphs.
        /// </summary>
        public EntypoPlusModule()
            : base("entypo-plus", "entypo-plus", "entypo-plus.ttf", new IIcon[0])
        {
        }
    }

    public sealed class FontAwesomeRegularModule : IconModule
    {
        public FontAwesomeRegularModule()
            : base("Font Awesome 5 Free", "Font Awesome 5 Free Regular", "fa-regular-400.ttf", new IIcon[0])
        {
        }
    }

    public sealed class FontAwesomeBrandsModule : IconModule
    {
        public FontAwesomeBrandsModule()
            : base("Font Awesome 5 Brands", "Font Awesome 5 Brands Regular", "fa-brands-400.ttf", new IIcon[0])
        {
        }
    }

    public sealed class FontAwesomeSolidModule : IconModule
    {
        public FontAwesomeSolidModule()
            : base("Font Awesome 5 Free", "Font Awesome 5 Free Solid", "fa-solid-900.ttf", new IIcon[0])
        {
        }
    }

    public sealed class IoniconsModule : IconModule
    {
        public IoniconsModule()
            : base("Ionicons", "Ionicons", "ionicons.ttf", new IIcon[0])
        {
        }
    }

    public sealed class MaterialModule : IconModule
    {
        public MaterialModule()
            : base("Material Icons", "Material Icons", "MaterialIcons-Regular.ttf", new IIcon[0])
        {
        }
    }

    public sealed class MeteoconsModule : IconModule
    {
        public MeteoconsModule()
            : base("Meteocons", "Meteocons", "meteocons-webfont.ttf", new IIcon[0])
        {
        }
    }

    public sealed class SimpleLineIconsModule : IconModule
    {
        public SimpleLineIconsModule()
            : base("simple-line-icons", "simple-line-icons", "Simple-Line-Icons.ttf", new IIcon[0])
        {
        }
    }

    public sealed class TypiconsModule : IconModule
    {
        public TypiconsModule()
            : base("typicons", "typicons", "typicons.ttf", new IIcon[0])
        {
        }
    }
}
