/*
 * Declares the Win32 MapWindowPoints function, which converts points from one window's coordinates
 * to another window's coordinates.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;

namespace ValdaLor.Classes
{
    public class WinHelper
    {
        [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
        public static extern int MapWindowPoints(IntPtr hWndFrom, IntPtr hWndTo, [In] [Out] ref Point pt, int cPoints);
    }
}
