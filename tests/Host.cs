using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ArchiCAD.Components;
using ArchiCAD.Dialogs;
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
        public static GH_Document OpenDocument(params IGH_DocumentObject[] objects) => OpenDocument(() => { }, objects);

        /// <summary>As OpenDocument, with the set-up (data and wires) done once the objects are in the document, as some
        /// components make their inputs only then; the solution then solves every object again with what the set-up gave.</summary>
        public static GH_Document OpenDocument(Action setUp, params IGH_DocumentObject[] objects) => OnUiThread(() =>
        {
            foreach (GH_Document old in Instances.DocumentServer.ToList())
                Instances.DocumentServer.RemoveDocument(old);
            var document = new GH_Document();
            Instances.DocumentServer.AddDocument(document);
            Instances.ActiveCanvas.Document = document;
            foreach (var obj in objects)
                document.AddObject(obj, false);
            setUp();
            document.NewSolution(true);
            return document;
        });

        /// <summary>The host closes the document for good, so that no later connection solves it into another test's model, and the connection ends.</summary>
        public static void CloseDocumentAndDisconnect(GH_Document document)
        {
            OnUiThread(() =>
            {
                document.Enabled = false;
                Instances.DocumentServer.RemoveDocument(document);
            });
            AC_ConnectionManager.Instance.BreakConnection();
        }

        /// <summary>Runs the work on the UI thread, where solutions run.</summary>
        public static T OnUiThread<T>(Func<T> work) => (T)Instances.ActiveCanvas.Invoke(work);

        public static void OnUiThread(Action work) => Instances.ActiveCanvas.Invoke(work);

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

        /// <summary>Gives the component's input the value as its own data.</summary>
        public static T Input<T, TGoo>(T component, int index, TGoo value) where T : IGH_Component where TGoo : class, IGH_Goo
        {
            ((GH_PersistentParam<TGoo>)component.Params.Input[index]).PersistentData.Append(value);
            return component;
        }

        /// <summary>What a user does on the canvas: clicks the menu entry (by path, the entries' texts being their resource keys).</summary>
        public static void Click(IGH_DocumentObject obj, params string[] path) => OnUiThread(() =>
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
        });

        /// <summary>What a user does on the canvas: the element parameter's first menu item takes one element from the model.</summary>
        public static void PickFromModel(IGH_Param param) => OnUiThread(() =>
        {
            var menu = new ContextMenuStrip();
            param.AppendMenuItems(menu);
            menu.Items[0].PerformClick();
        });

        /// <summary>
        /// What a user does in the property selector opened from the component's menu: ticks the classification row, picks
        /// the wall item for it, ticks every property the item offers and presses OK. Gives the inputs the component then has.
        /// </summary>
        public static string[] ChooseProperties(AC_Property_Settings component)
        {
            EventHandler step = null;
            step = (sender, e) =>
            {
                var dialog = Application.OpenForms.OfType<PropertySelectorDialog>().SingleOrDefault();
                if (dialog == null) return;
                var grid = (DataGridView)dialog.Controls.Find("mClassificationGridView", true).Single();
                var list = (ListView)dialog.Controls.Find("mPropertyListView", true).Single();
                if (!(bool)grid[0, 0].Value)
                {
                    ClickCell(grid, 0);
                    ClickCell(grid, 3);
                    var picker = Application.OpenForms.OfType<ClassificationItemSelector>().Single();
                    var tree = (TreeView)picker.Controls.Find("mTreeView", true).Single();
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Single(n => n.Text == "EL-W Wall");
                    ((Button)picker.Controls.Find("mSelectButton", true).Single()).PerformClick();
                }
                else if (list.Items.Count > 0)
                {
                    Application.Idle -= step;
                    foreach (ListViewItem item in list.Items)
                        item.Checked = true;
                    ((Button)dialog.Controls.Find("SelectButton", true).Single()).PerformClick();
                }
            };
            OnUiThread(() => { Application.Idle += step; });
            Click(component, "AC_PropertySettingsComponent_AppendAdditionalComponentMenuItems_Select_ARCHICAD_Properties");
            return component.Params.Input.Select(p => p.Name).ToArray();
        }

        static void ClickCell(DataGridView grid, int column)
        {
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, 0) });
        }
    }
}
