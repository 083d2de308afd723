/*
 * Marks the process as DPI-aware through user32, so Windows does not bitmap-scale its windows;
 * this is skipped on non-NT platforms.
 */
using System;
using System.Runtime.InteropServices;

namespace Presentation.Infra.Context
{
    public static class DpiSettings
    {
        [DllImport("user32.dll")]
        private static extern bool SetProcessDPIAware();

        public static void SetDpiAwareness()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                SetProcessDPIAware();
        }
    }
}
