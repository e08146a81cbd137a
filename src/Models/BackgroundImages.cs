/*
 * Supplies the fixed set of twelve background image paths.
 */
using System.Collections.Generic;

namespace ColorfulCalendar.Models
{
    public class BackgroundImages
    {
        /// <summary>
        /// Builds a new list on each call, so callers may change it freely. The paths are relative,
        /// in the form CalMonth loads with UriKind.Relative.
        /// </summary>
        public static List<string> GetBackgroundImageList()
        {
            List<string> list = new List<string>();
            list.Add("Images/backgrounds/01.png");
            list.Add("Images/backgrounds/02.png");
            list.Add("Images/backgrounds/03.png");
            list.Add("Images/backgrounds/04.png");
            list.Add("Images/backgrounds/05.png");
            list.Add("Images/backgrounds/06.png");
            list.Add("Images/backgrounds/07.png");
            list.Add("Images/backgrounds/08.png");
            list.Add("Images/backgrounds/09.png");
            list.Add("Images/backgrounds/10.png");
            list.Add("Images/backgrounds/11.png");
            list.Add("Images/backgrounds/12.png");

            return list;
        }
    }
}
