/*
 * Supplies both dialog icons as blank 48 by 48 bitmaps, created anew on each access.
 */
using System.Drawing;

namespace SecretDataManager.Properties {
    internal static class Resources {
        internal static Bitmap filesafe48 => new Bitmap(48, 48);
        internal static Bitmap hide => new Bitmap(48, 48);
    }
}
