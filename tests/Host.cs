using System.Threading;
using System.Windows.Forms;
using Grasshopper;
using Grasshopper.Kernel;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ArchiCAD.Tests
{
    // The host's part: on its UI thread it creates the plug-in's assembly priority and loads it before the document
    // editor and canvas stand, then runs the message loop that serves what the plug-in hands to the canvas.
    internal static class Host
    {
        static Thread sUiThread;

        public static GH_LoadingInstruction LoadResult { get; private set; }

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
                        LoadResult = new AC_ConnectionPriority().PriorityLoad();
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
