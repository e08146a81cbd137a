using System.Collections.Generic;
using System.Windows.Media;

namespace ColorfulCalendar.Models
{
    /// <summary>
    /// The phone's accent colours, by the lowercase names under which the theme colour is stored.
    /// </summary>
    public static class ColorExtensions
    {
        /// <summary>
        /// Builds a fresh list on each call. It holds "teal", the stored default, since the
        /// ListPicker throws when its preselected item is not in its list.
        /// </summary>
        public static List<string> AccentColors()
        {
            return new List<string> { "magenta", "purple", "teal", "lime", "brown", "pink", "orange", "blue", "red", "green" };
        }

        /// <summary>
        /// The accent colour of a name from AccentColors; any other name yields Black, as
        /// ColorReflector.GetColor does.
        /// </summary>
        public static Color ToAccentColor(this string accentColorName)
        {
            switch (accentColorName)
            {
                case "magenta": return Color.FromArgb(0xFF, 0xFF, 0x00, 0x97);
                case "purple": return Color.FromArgb(0xFF, 0xA2, 0x00, 0xFF);
                case "teal": return Color.FromArgb(0xFF, 0x00, 0xAB, 0xA9);
                case "lime": return Color.FromArgb(0xFF, 0x8C, 0xBF, 0x26);
                case "brown": return Color.FromArgb(0xFF, 0xA0, 0x50, 0x00);
                case "pink": return Color.FromArgb(0xFF, 0xE6, 0x71, 0xB8);
                case "orange": return Color.FromArgb(0xFF, 0xF0, 0x96, 0x09);
                case "blue": return Color.FromArgb(0xFF, 0x1B, 0xA1, 0xE2);
                case "red": return Color.FromArgb(0xFF, 0xE5, 0x14, 0x00);
                case "green": return Color.FromArgb(0xFF, 0x33, 0x99, 0x33);
            }
            return Colors.Black;
        }
    }
}
