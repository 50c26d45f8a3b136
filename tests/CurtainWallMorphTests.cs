using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ArchiCAD.Components;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using Xunit;

namespace ArchiCAD.Tests
{
    // A user creates an element with a create component, which sends it to the model, and a deconstruct component
    // takes it back from the model.
    public class CurtainWallMorphTests
    {
        [Fact]
        public async Task CurtainWallWithCustomFramesFromAnOutlineKeepsItsIdAndDeconstructsInTheWorld()
        {
            using var server = await Connect();
            var outline = new PolylineCurve(new[] { new Point3d(100, 0, 0), new Point3d(104, 0, 0), new Point3d(104, 0, 3), new Point3d(100, 0, 3), new Point3d(100, 0, 0) });
            var create = new AC_CurtainWall_Frames();
            Input(create, 1, new GH_Curve(outline));
            Input(create, 2, new GH_Point(new Point3d(102, 1, 1)));
            Input(create, 3, new Types.Settings<Model.Settings.CurtainWall>(new Model.Settings.CurtainWall { Id = "CW-1" }));
            Input(create, 4, new GH_Line(new Line(new Point3d(102, 0, 0), new Point3d(102, 0, 3))));

            IGH_Goo[][] outputs = CreateAndDeconstruct(server, create, new AC_Deconstruct_CurtainWall(), 0);
            Assert.Equal("CW-1", (string)server.GetElements().Single()["ID"]);
            var line = ((GH_Curve)outputs[0].Single()).Value;
            Assert.Equal((new Point3d(100, 0, 0), new Point3d(104, 0, 0)), (line.PointAtStart, line.PointAtEnd));
        }

        [Fact]
        public async Task MorphFromACurveDeconstructsToItsCurve()
        {
            using var server = await Connect();
            var curve = new PolylineCurve(new[] { new Point3d(0, 0, 0), new Point3d(3, 0, 0), new Point3d(3, 2, 1) });
            IGH_Goo[][] outputs = CreateAndDeconstruct(server, Input(new AC_Morph_Curve(), 1, new GH_Curve(curve)), new AC_Deconstruct_Morph(), 0);
            var morph = ((GH_Curve)outputs[0].Single()).Value;
            Assert.Equal((curve.PointAtStart, curve.PointAtEnd), (morph.PointAtStart, morph.PointAtEnd));
        }

        static T Input<T, TGoo>(T component, int index, TGoo value) where T : IGH_Component where TGoo : class, IGH_Goo
        {
            ((GH_PersistentParam<TGoo>)component.Params.Input[index]).PersistentData.Append(value);
            return component;
        }

        // The host starts the plug-in and connects it to a stand-in server before any component is made.
        static async Task<ArchicadStandIn.StandInServer> Connect()
        {
            Host.StartUiThread();
            var server = StandIn.Start();
            AC_ConnectionManager.Instance.Port = server.Port;
            Assert.True(await AC_ConnectionManager.Instance.StartConnection());
            return server;
        }

        // Solves the create component in a new canvas document until the model holds its element, then places the
        // deconstruct component, takes the element from the model with its input's first menu item and waits until
        // each output named holds data.
        static IGH_Goo[][] CreateAndDeconstruct(ArchicadStandIn.StandInServer server, GH_Component create, GH_Component deconstruct, params int[] outputs)
        {
            var document = new GH_Document();
            try
            {
                Instances.ActiveCanvas.Invoke(new Action(() =>
                {
                    foreach (GH_Document old in Instances.DocumentServer.ToList())
                        Instances.DocumentServer.RemoveDocument(old);
                    Instances.DocumentServer.AddDocument(document);
                    Instances.ActiveCanvas.Document = document;
                    document.AddObject(create, false);
                    document.NewSolution(false);
                }));
                for (int i = 0; i < 100 && server.GetElements().Count == 0; i++)
                    Thread.Sleep(50);
                Assert.Empty(create.RuntimeMessages(GH_RuntimeMessageLevel.Error));

                document.AddObject(deconstruct, false);
                var menu = new ContextMenuStrip();
                deconstruct.Params.Input[0].AppendMenuItems(menu);
                menu.Items[0].PerformClick();
                for (int i = 0; i < 200; i++)
                {
                    var data = (IGH_Goo[][])Instances.ActiveCanvas.Invoke(new Func<IGH_Goo[][]>(() =>
                        outputs.Select(o => deconstruct.Params.Output[o].VolatileData.AllData(true).ToArray()).ToArray()));
                    if (data.All(d => d.Length > 0)) return data;
                    Thread.Sleep(50);
                }
                throw new TimeoutException();
            }
            finally
            {
                Instances.ActiveCanvas.Invoke(new Action(() => Instances.DocumentServer.RemoveDocument(document)));
                AC_ConnectionManager.Instance.BreakConnection();
            }
        }
    }
}
