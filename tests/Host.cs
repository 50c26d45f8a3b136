using System.Threading;
using System.Windows.Forms;
using Grasshopper;

namespace ArchiCAD.Tests
{
    // The host's UI thread: the document editor and its canvas live there, with a message loop that runs what the
    // plug-in hands to the canvas (connection events, solutions).
    internal static class Host
    {
        static Thread sUiThread;

        public static void StartUiThread()
        {
            lock (typeof(Host))
            {
                if (sUiThread != null)
                {
                    return;
                }
                using (var ready = new ManualResetEventSlim())
                {
                    sUiThread = new Thread(() =>
                    {
                        _ = Instances.DocumentEditor.Handle;
                        _ = Instances.ActiveCanvas.Handle;
                        ready.Set();
                        Application.Run();
                    }) { IsBackground = true };
                    sUiThread.SetApartmentState(ApartmentState.STA);
                    sUiThread.Start();
                    ready.Wait();
                }
            }
        }
    }
}
