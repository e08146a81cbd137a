// Stand-in for the phone's System.Windows.Media.Color and Colors, which the .NET SDK on Linux
// lacks: only the members that src/Models/ColorExtensions.cs calls, so that the test project can
// compile that file. The phone build uses the real types and never this file.
namespace System.Windows.Media
{
    public struct Color
    {
        private byte a;
        private byte r;
        private byte g;
        private byte b;

        public static Color FromArgb(byte a, byte r, byte g, byte b)
        {
            Color color = new Color();
            color.a = a;
            color.r = r;
            color.g = g;
            color.b = b;
            return color;
        }
    }

    public static class Colors
    {
        public static Color Black
        {
            get { return Color.FromArgb(0xFF, 0x00, 0x00, 0x00); }
        }
    }
}
