namespace Plugin.Iconize.Fonts
{
    /// <summary>
    /// The Material Design Icons font ("mdi-" keys) for the Iconize registry.
    /// </summary>
    public sealed class MaterialDesignIconsModule : IconModule
    {
        public MaterialDesignIconsModule()
            : base("Material Design Icons", "Material Design Icons", "materialdesignicons-webfont.ttf", MaterialDesignIconsCollection.Icons)
        {
        }
    }
}
