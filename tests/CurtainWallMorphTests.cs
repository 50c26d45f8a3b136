using System.Linq;
using System.Threading.Tasks;
using ArchiCAD.Components;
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
            using var server = await Host.Connect();
            var outline = new PolylineCurve(new[] { new Point3d(100, 0, 0), new Point3d(104, 0, 0), new Point3d(104, 0, 3), new Point3d(100, 0, 3), new Point3d(100, 0, 0) });
            var create = new AC_CurtainWall_Frames();
            Host.Input(create, 1, new GH_Curve(outline));
            Host.Input(create, 2, new GH_Point(new Point3d(102, 1, 1)));
            Host.Input(create, 3, new Types.Settings<Model.Settings.CurtainWall>(new Model.Settings.CurtainWall { Id = "CW-1" }));
            Host.Input(create, 4, new GH_Line(new Line(new Point3d(102, 0, 0), new Point3d(102, 0, 3))));

            IGH_Goo[][] outputs = CreateAndDeconstruct(server, create, new AC_Deconstruct_CurtainWall(), 0);
            Assert.Equal("CW-1", (string)server.GetElements().Single()["ID"]);
            var line = ((GH_Curve)outputs[0].Single()).Value;
            Assert.Equal((new Point3d(100, 0, 0), new Point3d(104, 0, 0)), (line.PointAtStart, line.PointAtEnd));
        }

        [Fact]
        public async Task MorphFromACurveDeconstructsToItsCurve()
        {
            using var server = await Host.Connect();
            var curve = new PolylineCurve(new[] { new Point3d(0, 0, 0), new Point3d(3, 0, 0), new Point3d(3, 2, 1) });
            IGH_Goo[][] outputs = CreateAndDeconstruct(server, Host.Input(new AC_Morph_Curve(), 1, new GH_Curve(curve)), new AC_Deconstruct_Morph(), 0);
            var morph = ((GH_Curve)outputs[0].Single()).Value;
            Assert.Equal((curve.PointAtStart, curve.PointAtEnd), (morph.PointAtStart, morph.PointAtEnd));
        }

        // Solves the create component in a new canvas document until the model holds its element, then takes the element
        // from the model into the deconstruct component and waits until each output named holds data.
        static IGH_Goo[][] CreateAndDeconstruct(ArchicadStandIn.StandInServer server, GH_Component create, GH_Component deconstruct, params int[] outputs)
        {
            var document = Host.OpenDocument(create, deconstruct);
            try
            {
                Host.WaitFor(() => server.GetElements().Count > 0);
                Assert.Empty(create.RuntimeMessages(GH_RuntimeMessageLevel.Error));
                Host.PickFromModel(deconstruct.Params.Input[0]);
                return Host.WaitForOutputs(deconstruct, outputs);
            }
            finally
            {
                Host.CloseDocumentAndDisconnect(document);
            }
        }
    }
}
