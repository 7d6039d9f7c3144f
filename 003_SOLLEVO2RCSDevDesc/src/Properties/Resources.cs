using System.Drawing;

namespace SOLLEVO._2RCS_DevDesc.Properties
{
    /// <summary>
    /// The project's images (toolbar buttons of F_DescDrv and F_ImportRCX) are not in the sources:
    /// each one is a blank 16x16 placeholder.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap add { get { return new Bitmap(16, 16); } }
        internal static Bitmap delete { get { return new Bitmap(16, 16); } }
        internal static Bitmap table_relationship { get { return new Bitmap(16, 16); } }
        internal static Bitmap arrow_up { get { return new Bitmap(16, 16); } }
        internal static Bitmap arrow_down { get { return new Bitmap(16, 16); } }
    }
}
