/*
 * Imports user32's AnimateWindow for animated showing or hiding of windows.
 */
using System;
using System.Runtime.InteropServices;

public class Win32
{
    [DllImport("user32.dll")]
    public static extern bool AnimateWindow(IntPtr hwnd, int dwTime, int dwFlags);
}
