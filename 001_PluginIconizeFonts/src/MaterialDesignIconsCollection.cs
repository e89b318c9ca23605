/*
 * Exposes one static, get-only property holding a shared list of IIcon objects.
 */
using System.Collections.Generic;


namespace Plugin.Iconize.Fonts
{
    public static partial class MaterialDesignIconsCollection
    {
        public static IList<IIcon> Icons
        {
            get;
        }
    }
}
