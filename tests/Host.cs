using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Xunit;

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

        /// <summary>Starts the plug-in and connects it to a new stand-in server; dispose the server at the end of the test.</summary>
        public static async Task<ArchicadStandIn.StandInServer> Connect()
        {
            StartUiThread();
            var server = StandIn.Start();
            AC_ConnectionManager.Instance.Port = server.Port;
            Assert.True(await AC_ConnectionManager.Instance.StartConnection());
            return server;
        }

        /// <summary>On the UI thread the host closes the open documents, opens a new one on its canvas with the objects and solves it.</summary>
        public static GH_Document OpenDocument(params IGH_DocumentObject[] objects) => OnUiThread(() =>
        {
            foreach (GH_Document old in Instances.DocumentServer.ToList())
                Instances.DocumentServer.RemoveDocument(old);
            var document = new GH_Document();
            Instances.DocumentServer.AddDocument(document);
            Instances.ActiveCanvas.Document = document;
            foreach (var obj in objects)
                document.AddObject(obj, false);
            document.NewSolution(false);
            return document;
        });

        /// <summary>The host closes the document.</summary>
        public static void CloseDocument(GH_Document document) => OnUiThread(() => { Instances.DocumentServer.RemoveDocument(document); return true; });

        /// <summary>Runs the work on the UI thread, where solutions run.</summary>
        public static T OnUiThread<T>(Func<T> work) => (T)Instances.ActiveCanvas.Invoke(work);

        /// <summary>Waits up to ten seconds for the condition, read on the UI thread; false if it never held.</summary>
        public static bool WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 200; i++)
            {
                if (OnUiThread(condition))
                    return true;
                Thread.Sleep(50);
            }
            return false;
        }

        /// <summary>The data of the outputs named, once each one holds some.</summary>
        public static IGH_Goo[][] WaitForOutputs(IGH_Component component, params int[] outputs)
        {
            IGH_Goo[][] data = null;
            if (!WaitFor(() => (data = outputs.Select(o => component.Params.Output[o].VolatileData.AllData(true).ToArray()).ToArray()).All(d => d.Length > 0)))
                throw new TimeoutException();
            return data;
        }

        /// <summary>What a user does on the canvas: clicks the menu entry (by path, the entries' texts being their resource keys).</summary>
        public static void Click(IGH_DocumentObject obj, params string[] path)
        {
            var menu = new ContextMenuStrip();
            obj.AppendMenuItems(menu);
            ToolStripItemCollection items = menu.Items;
            ToolStripMenuItem item = null;
            foreach (string text in path)
            {
                item = items.OfType<ToolStripMenuItem>().Single(i => i.Text == text);
                items = item.DropDownItems;
            }
            item.PerformClick();
        }
    }
}
