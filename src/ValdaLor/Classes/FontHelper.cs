/*
 * Checks whether any installed font family's name contains the given text, with a case-sensitive
 * substring match, so "Arial" also matches "Arial Black".
 */
using System.Drawing;

namespace ValdaLor.Classes
{
    public class FontHelper
	{
        public static bool HasFont(string fontName)
        {
            using (System.Drawing.Text.InstalledFontCollection installedFontCollection = new System.Drawing.Text.InstalledFontCollection())
            {
                FontFamily[] fontFamilies = installedFontCollection.Families;
                foreach (FontFamily family in fontFamilies)
                {
                    if (family.Name.Contains(fontName))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
	}
}
