// Stand-in for the Plugin.Iconize package (not served here): the icon, the module base and the
// registry that the app and the Material Design Icons module (001) call. Written from those callers.
using System.Collections.Generic;
using System.Linq;

namespace Plugin.Iconize
{
    /// <summary>An icon of a font: its key (e.g. "fas-search") and its glyph.</summary>
    public interface IIcon
    {
        string Key { get; }

        char Character { get; }
    }

    public class Icon : IIcon
    {
        public Icon(string key, char character)
        {
            Key = key;
            Character = character;
        }

        public string Key { get; }

        public char Character { get; }
    }

    /// <summary>A font and the icons it holds.</summary>
    public interface IIconModule
    {
        IIcon GetIcon(string iconKey);

        bool HasIcon(string iconKey);
    }

    public abstract class IconModule : IIconModule
    {
        private readonly Dictionary<string, IIcon> _icons;

        /// <summary>The font's family, name and file serve drawing, which this stand-in leaves out.</summary>
        protected IconModule(string fontFamily, string fontName, string fontPath, IEnumerable<IIcon> icons)
        {
            _icons = icons.ToDictionary(icon => icon.Key);
        }

        public IIcon GetIcon(string iconKey) => _icons.TryGetValue(iconKey, out var icon) ? icon : null;

        public bool HasIcon(string iconKey) => _icons.ContainsKey(iconKey);
    }

    /// <summary>The registry of icon modules; <see cref="With"/> chains.</summary>
    public static class Iconize
    {
        private static readonly IconizeBuilder Builder = new IconizeBuilder();

        public static IList<IIconModule> Modules { get; } = new List<IIconModule>();

        public static IconizeBuilder With(IIconModule module) => Builder.With(module);

        /// <summary>The module that holds the key, or null.</summary>
        public static IIconModule FindModuleOf(string iconKey) => Modules.FirstOrDefault(m => m.HasIcon(iconKey));

        /// <summary>The icon of the key in the registered modules, or null.</summary>
        public static IIcon FindIconForKey(string iconKey) => FindModuleOf(iconKey)?.GetIcon(iconKey);
    }

    /// <summary>What <see cref="Iconize.With"/> returns, so that registrations chain.</summary>
    public sealed class IconizeBuilder
    {
        public IconizeBuilder With(IIconModule module)
        {
            if (!Iconize.Modules.Any(m => m.GetType() == module.GetType()))
            {
                Iconize.Modules.Add(module);
            }
            return this;
        }
    }
}
