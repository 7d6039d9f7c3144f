/*
 * Supplies the forms' images as static properties, each returning a 16 by 16 bitmap built anew on
 * every read.
 */
using System.Drawing;

namespace SOLLEVO._2RCS_Cfg.Properties
{
    /// <summary>
    /// The project's images (buttons and menu items of 001's forms) are not in the sources:
    /// each one is a blank 16x16 placeholder.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Every getter creates a new Bitmap on each access, so two reads never share an object;
        /// the caller owns the bitmap it gets, and each control that keeps an image holds its own
        /// instance.
        /// </summary>
        internal static Bitmap add_3 { get { return new Bitmap(16, 16); } }
        internal static Bitmap add_5 { get { return new Bitmap(16, 16); } }
        internal static Bitmap edit_add_5316 { get { return new Bitmap(16, 16); } }
        internal static Bitmap edit_clear_8440 { get { return new Bitmap(16, 16); } }
        internal static Bitmap edit_remove_6641 { get { return new Bitmap(16, 16); } }
        internal static Bitmap expand_9101 { get { return new Bitmap(16, 16); } }
        internal static Bitmap gem_remove_8181 { get { return new Bitmap(16, 16); } }
        internal static Bitmap go_next_9815 { get { return new Bitmap(16, 16); } }
        internal static Bitmap gtk_refresh_6536 { get { return new Bitmap(16, 16); } }
        /// <summary>
        /// history_clear_1720 and history_clear_2086 differ only by name and return the same kind
        /// of bitmap.
        /// </summary>
        internal static Bitmap history_clear_1720 { get { return new Bitmap(16, 16); } }
        internal static Bitmap history_clear_2086 { get { return new Bitmap(16, 16); } }
        internal static Bitmap info_4175 { get { return new Bitmap(16, 16); } }
        internal static Bitmap player_stop_4270 { get { return new Bitmap(16, 16); } }
        internal static Bitmap pppoeconfig { get { return new Bitmap(16, 16); } }
        internal static Bitmap search_1010 { get { return new Bitmap(16, 16); } }
        internal static Bitmap square_red_remove_5341 { get { return new Bitmap(16, 16); } }
        internal static Bitmap system_software_update_8094 { get { return new Bitmap(16, 16); } }
        /// <summary>
        /// No entry caches its result, so reading one inside a loop allocates a new GDI+ bitmap
        /// each time.
        /// </summary>
        internal static Bitmap toggle_1077 { get { return new Bitmap(16, 16); } }
    }
}
