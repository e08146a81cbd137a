/*
 * Turns a colour name into a Color by reading the matching static property of
 * System.Windows.Media.Colors through reflection.
 */
using System;
using System.Reflection;
using System.Windows.Media;

namespace ColorfulCalendar.Models
{
    public class ColorReflector
    {
        public static Color GetColor(string colorString)
        {
            Type colors = typeof(System.Windows.Media.Colors);
            if (colors.GetProperty(colorString) != null)
            {
                object myclr =
                    colors.InvokeMember(colorString,
                                        BindingFlags.GetProperty,
                                        null, null, null);
                if (null != myclr)
                    return (Color)myclr;
            }

            // A name with no exactly matching public property, such as an unknown colour, falls
            // back to Black.
            return System.Windows.Media.Colors.Black;
        }
    }
}
