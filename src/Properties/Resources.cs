/*
 * Loads the cache type icons from PNG files embedded in the assembly, one property per icon. Every
 * property read calls GetImage, so each read decodes the stream into a new Bitmap that the caller
 * then owns; nothing is cached between reads.
 */
using System.Drawing;

namespace CacheStats.Properties
{
    // The cache type icons, embedded from the Resources folder. Their art is missing:
    // each file there is a blank 16x16 placeholder.
    internal class Resources
    {
        private static Bitmap GetImage(string name)
        {
            // The resource name is the prefix, the icon name and the extension joined by dots, so
            // Giga reads "CacheStats.Resources.Giga.png"; a name with no such resource gives a
            // null stream, and the Bitmap constructor then throws.
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("CacheStats.Resources." + name + ".png"));
        }

        internal static Bitmap Traditional { get { return GetImage("Traditional"); } }
        internal static Bitmap Multi { get { return GetImage("Multi"); } }
        internal static Bitmap Virtual { get { return GetImage("Virtual"); } }
        internal static Bitmap Mystery { get { return GetImage("Mystery"); } }
        internal static Bitmap Event { get { return GetImage("Event"); } }
        internal static Bitmap Webcam { get { return GetImage("Webcam"); } }
        internal static Bitmap Locationless { get { return GetImage("Locationless"); } }
        internal static Bitmap LetterBox { get { return GetImage("LetterBox"); } }
        internal static Bitmap Earth { get { return GetImage("Earth"); } }
        internal static Bitmap ProjectApe { get { return GetImage("ProjectApe"); } }
        internal static Bitmap Cito { get { return GetImage("Cito"); } }
        internal static Bitmap Mega { get { return GetImage("Mega"); } }
        internal static Bitmap Whereigo { get { return GetImage("Whereigo"); } }
        internal static Bitmap Adventure { get { return GetImage("Adventure"); } }
        internal static Bitmap LostFound { get { return GetImage("LostFound"); } }
        internal static Bitmap Giga { get { return GetImage("Giga"); } }
    }
}
