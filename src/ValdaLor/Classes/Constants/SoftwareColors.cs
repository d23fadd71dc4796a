using System.Drawing;

namespace ValdaLor.Classes.Constants
{
    /// <summary>
    /// Form colours of the products.
    /// </summary>
    public static class SoftwareColors
    {
        public static Color LightGreen = Color.FromArgb(192, 255, 224);
    }
}
