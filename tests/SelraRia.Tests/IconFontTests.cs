using System.Linq;
using Plugin.Iconize;
using Plugin.Iconize.Fonts;
using Xunit;

namespace SelraRia.Tests
{
    /// <summary>001: the Material Design Icons module registers as App() registers it and finds its icons by key.</summary>
    public class IconFontTests
    {
        [Fact]
        public void MaterialDesignIconsAreFoundByKeyAfterRegistration()
        {
            Iconize.With(new MaterialDesignIconsModule());

            // @mdi/svg 3.6.95 meta.json: { "name": "access-point", "codepoint": "F002" }
            var icon = Iconize.FindIconForKey("mdi-access-point");
            Assert.NotNull(icon);
            Assert.Equal('\uF002', icon.Character);
            Assert.IsType<MaterialDesignIconsModule>(Iconize.FindModuleOf("mdi-access-point"));
            Assert.Equal('\uF002', MaterialDesignIconsCollection.Icons.Single(i => i.Key == "mdi-access-point").Character);

            Assert.Equal(3695, MaterialDesignIconsCollection.Icons.Count);
            Assert.Empty(MaterialDesignIconsCollection.Icons.GroupBy(i => i.Key).Where(g => g.Count() > 1).Select(g => g.Key));
        }
    }
}
