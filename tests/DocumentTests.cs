using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ArchiCAD.Components;
using ArchiCAD.Dialogs;
using GH_IO.Serialization;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using Xunit;

namespace ArchiCAD.Tests
{
    // What a user does with a definition on the canvas document: delete a component, save and open it again.
    public class DocumentTests
    {
        [Fact]
        public async Task DeletingAWallComponentDeletesItsWallFromTheModel()
        {
            using var server = await Connect();
            var wall = new Components.AC_Wall();
            ((Param_Curve)wall.Params.Input[1]).SetPersistentData(new GH_Curve(new LineCurve(new Point3d(0, 0, 0), new Point3d(5, 0, 0))));
            var document = new GH_Document();
            OnUiThread(() =>
            {
                Instances.DocumentServer.AddDocument(document);
                Instances.ActiveCanvas.Document = document;
                document.AddObject(wall, false);
                document.NewSolution(false);
            });

            // The output shows the wall once the model has sent it back.
            var output = (PersistentParams.AC_Wall)wall.Params.Output[0];
            Assert.True(WaitFor(() => (bool)Instances.ActiveCanvas.Invoke(new Func<bool>(() => output.PersistentData.DataCount == 1))));
            Assert.Single(server.GetElements());
            OnUiThread(() => document.RemoveObject(wall, true));
            Assert.True(WaitFor(() => server.GetElements().Count == 0));
            Close(document);
        }

        [Fact]
        public async Task ADefinitionWrittenAndReadIntoANewDocumentKeepsItsCurveAndChosenProperties()
        {
            using var server = await Connect();
            var line = new Line(new Point3d(0, 0, 0), new Point3d(5, 2, 0));
            var wall = new Components.AC_Wall();
            ((Param_Curve)wall.Params.Input[1]).SetPersistentData(new GH_Curve(new LineCurve(line)));
            var properties = new AC_Property_Settings();
            var document = new GH_Document();
            document.AddObject(wall, false);
            document.AddObject(properties, false);
            var chosen = ChooseProperties(properties);
            Assert.Equal(2, chosen.Length);

            // The host saves each object into a chunk of the archive and opens it by making each object of its type again.
            var archive = new GH_Chunk("Definition");
            for (int i = 0; i < document.Objects.Count; i++)
                document.Objects[i].Write(archive.CreateChunk("Object", i));
            var read = new GH_Document();
            OnUiThread(() =>
            {
                for (int i = 0; i < document.Objects.Count; i++)
                {
                    var obj = (IGH_DocumentObject)Activator.CreateInstance(document.Objects[i].GetType());
                    Assert.True(obj.Read(archive.FindChunk("Object", i)));
                    read.AddObject(obj, false);
                }
            });

            var curve = ((Param_Curve)((IGH_Component)read.Objects[0]).Params.Input[1]).PersistentData.AllData(true).OfType<GH_Curve>().Single().Value;
            Assert.Equal((line.From, line.To), (curve.PointAtStart, curve.PointAtEnd));
            Assert.Equal(chosen, ((IGH_Component)read.Objects[1]).Params.Input.Select(p => p.Name));
            AC_ConnectionManager.Instance.BreakConnection();
        }

        // What a user does in the property selector opened from the component's menu: ticks the classification row, picks
        // the wall item for it, ticks every property the item offers and presses OK. Gives the inputs the component then has.
        static string[] ChooseProperties(AC_Property_Settings component)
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
            OnUiThread(() =>
            {
                Application.Idle += step;
                var menu = new ToolStripDropDown();
                component.AppendMenuItems(menu);
                menu.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "AC_PropertySettingsComponent_AppendAdditionalComponentMenuItems_Select_ARCHICAD_Properties").PerformClick();
            });
            return component.Params.Input.Select(p => p.Name).ToArray();
        }

        static void ClickCell(DataGridView grid, int column)
        {
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, 0) });
        }

        static async Task<ArchicadStandIn.StandInServer> Connect()
        {
            Host.StartUiThread();
            var server = StandIn.Start();
            AC_ConnectionManager.Instance.Port = server.Port;
            Assert.True(await AC_ConnectionManager.Instance.StartConnection());
            return server;
        }

        static void OnUiThread(Action action)
        {
            Assert.True(Instances.ActiveCanvas.BeginInvoke(action).AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(60)), "the UI thread did not finish");
        }

        static bool WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 100 && !condition(); i++)
                Thread.Sleep(50);
            return condition();
        }

        static void Close(GH_Document document)
        {
            OnUiThread(() => Instances.DocumentServer.RemoveDocument(document));
            AC_ConnectionManager.Instance.BreakConnection();
        }
    }
}
