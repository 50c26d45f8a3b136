/*
 * Fades out the Grasshopper editor and minimizes the Rhino main window while an instance lives,
 * then restores both on Dispose, which makes it fit a using block.
 */
using System;
using System.Runtime.InteropServices;

namespace ArchiCAD
{
    public class WindowSwitcher : IDisposable
    {
        [DllImport("user32.dll")]
        static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        public WindowSwitcher()
        {
            Grasshopper.Instances.DocumentEditorFadeOut();
            IntPtr hWnd = Rhino.RhinoApp.MainWindowHandle();
            if (!IntPtr.Zero.Equals(hWnd))
            {
                // ShowWindow command 6 minimizes; a zero handle skips the call.
                ShowWindow(hWnd, 6);
            }
        }

        public void Dispose()
        {
            IntPtr hWnd = Rhino.RhinoApp.MainWindowHandle();
            if (!IntPtr.Zero.Equals(hWnd))
            {
                // Command 9 restores the window before it is brought to the front.
                ShowWindow(hWnd, 9);
                SetForegroundWindow(hWnd);
            }
            Grasshopper.Instances.DocumentEditorFadeIn();
        }
    }
}
