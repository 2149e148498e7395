/*
 * Hands out the program's button and marker images as static properties. Every getter calls Blank
 * with the image's side length, so each read builds a new, fully transparent square Bitmap that
 * the caller owns and may dispose. No image is cached, and two reads of one property give two
 * separate bitmaps.
 */
namespace TelreRo.TrainingManager.Properties
{
    using System.Drawing;

    /// <summary>
    /// The program's images. Each is a blank placeholder bitmap of the image's size.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// The size is both the width and the height in pixels. Bitmap throws ArgumentException for
        /// a size of zero or less.
        /// </summary>
        private static Bitmap Blank(int size)
        {
            return new Bitmap(size, size);
        }

        internal static Bitmap Delete16
        {
            get { return Blank(16); }
        }

        internal static Bitmap EditTable16
        {
            get { return Blank(16); }
        }

        /// <summary>
        /// The name holds no size, but the image is 16 pixels like the other small icons.
        /// </summary>
        internal static Bitmap EnrollStudent
        {
            get { return Blank(16); }
        }

        /// <summary>
        /// The 22 in the name is the size. The trailing letter is not part of the size.
        /// </summary>
        internal static Bitmap Export22a
        {
            get { return Blank(22); }
        }

        /// <summary>
        /// The three colored squares are 14 pixels, smaller than the 16-pixel icons.
        /// </summary>
        internal static Bitmap GreenSquare14
        {
            get { return Blank(14); }
        }

        internal static Bitmap NewDocument16
        {
            get { return Blank(16); }
        }

        internal static Bitmap NewFolderHS
        {
            get { return Blank(16); }
        }

        internal static Bitmap RedSquare14
        {
            get { return Blank(14); }
        }

        internal static Bitmap YellowSquare14
        {
            get { return Blank(14); }
        }

        internal static Bitmap editcopy
        {
            get { return Blank(16); }
        }

        internal static Bitmap filesave16
        {
            get { return Blank(16); }
        }

        internal static Bitmap help16
        {
            get { return Blank(16); }
        }

        /// <summary>
        /// The trailing 1 is not a size. This image is 16 pixels, while korganizer_todo32 below is
        /// 32.
        /// </summary>
        internal static Bitmap korganizer_todo1
        {
            get { return Blank(16); }
        }

        internal static Bitmap korganizer_todo32
        {
            get { return Blank(32); }
        }

        internal static Bitmap leftarrow22
        {
            get { return Blank(22); }
        }

        internal static Bitmap magnifier16
        {
            get { return Blank(16); }
        }

        /// <summary>
        /// No size in the name, 16 pixels.
        /// </summary>
        internal static Bitmap mail_new
        {
            get { return Blank(16); }
        }

        internal static Bitmap misc32
        {
            get { return Blank(32); }
        }

        internal static Bitmap preview16
        {
            get { return Blank(16); }
        }

        /// <summary>
        /// The 32-pixel images are all built the same way. Only the side length differs.
        /// </summary>
        internal static Bitmap rebuild32
        {
            get { return Blank(32); }
        }

        internal static Bitmap reload_page
        {
            get { return Blank(16); }
        }

        internal static Bitmap rightarrow22
        {
            get { return Blank(22); }
        }

        internal static Bitmap view_text32
        {
            // Like every image here, a new blank bitmap on each read.
            get { return Blank(32); }
        }
    }
}
