using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ArchiCAD.Components;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using Xunit;

namespace ArchiCAD.Tests
{
    public class CurtainWallSchemeTests
    {
        // A frame class and a panel class, each given its class name (their one input without a default), feed a scheme;
        // the curtain wall made with that scheme reaches the model with both classes in its scheme. The frame and panel
        // settings first fetch their default library parts and solve again, which must reach the scheme downstream.
        [Fact]
        public async Task FrameAndPanelClassesReachTheModelThroughTheScheme()
        {
            using var server = await Host.Connect();
            var frame = new AC_CurtainWall_Frame_Settings();
            var panel = new AC_CurtainWall_Panel_Settings();
            var scheme = new AC_CurtainWall_Scheme_Settings();
            var settings = new AC_CurtainWall_Settings();
            var wall = new AC_CurtainWall_Boundary();
            // Width and depth come by wire, as the frame's library part, once it has one, fills those inputs' own data.
            var width = new Param_Number();
            var depth = new Param_Number();
            var document = Host.OpenDocument(() =>
            {
                width.SetPersistentData(new GH_Number(0.07));
                depth.SetPersistentData(new GH_Number(0.19));
                ((Param_String)frame.Params.Input[0]).SetPersistentData(new GH_String("Frame A"));
                frame.Params.Input[1].AddSource(width);
                frame.Params.Input[2].AddSource(depth);
                ((Param_String)frame.Params.Input[7]).SetPersistentData(new GH_String("F-1"));
                ((Param_String)panel.Params.Input[0]).SetPersistentData(new GH_String("Panel A"));
                ((Param_Number)panel.Params.Input[1]).SetPersistentData(new GH_Number(0.033));
                scheme.Params.Input[3].AddSource(frame.Params.Output[0]);
                scheme.Params.Input[4].AddSource(panel.Params.Output[0]);
                settings.Params.Input[2].AddSource(scheme.Params.Output[0]);
                var outline = new[] { new Point3d(0, 0, 0), new Point3d(5, 0, 0), new Point3d(5, 0, 3), new Point3d(0, 0, 3), new Point3d(0, 0, 0) };
                ((Param_Curve)wall.Params.Input[1]).SetPersistentData(new GH_Curve(new PolylineCurve(outline)));
                ((Param_Point)wall.Params.Input[2]).SetPersistentData(new GH_Point(new Point3d(0, -1, 0)));
                wall.Params.Input[3].AddSource(settings.Params.Output[0]);
            }, width, depth, frame, panel, scheme, settings, wall);

            Host.WaitFor(() => server.GetElements().Count > 0);
            var sent = server.GetElements().Single()["Scheme"];
            Assert.Equal("Frame A", (string)sent["FrameClasses"].Single()["Name"]);
            Assert.Equal("Panel A", (string)sent["PanelClasses"].Single()["Name"]);
            Host.CloseDocumentAndDisconnect(document);
        }

        // With no frame part in the library, a frame class asks for the default part and then waits, instead of
        // solving and asking again without end.
        [Fact]
        public async Task FrameClassWithNoDefaultPartInTheLibraryStopsAsking()
        {
            using var server = await Host.Connect();
            lock (server.Model)
                foreach (var part in server.Model["libParts"].Where(l => (int)l["TypeID"] == (int)Base.AC_Elem_Type.CurtainWall_Frame).ToList())
                    part.Remove();
            var document = Host.OpenDocument(new AC_CurtainWall_Frame_Settings());

            int Asked() => server.Served.Count(s => s == "AC_JSON_Cmd_GetDefaultLibPart");
            Assert.True(Host.WaitFor(() => Asked() > 0));
            Thread.Sleep(500);
            int asked = Asked();
            Thread.Sleep(1000);
            Assert.Equal(asked, Asked());
            Host.CloseDocumentAndDisconnect(document);
        }
    }
}
