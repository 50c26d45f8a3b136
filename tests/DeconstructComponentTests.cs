using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ArchiCAD.Base;
using ArchiCAD.Components;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Newtonsoft.Json.Linq;
using Rhino.Geometry;
using Xunit;

namespace ArchiCAD.Tests
{
    public class DeconstructComponentTests
    {
        [Fact]
        public async Task WallTakenFromTheModelGivesItsCurveAndSettings()
        {
            using var server = await Host.Connect();
            PutWall(server);

            var deconstruct = new AC_Deconstruct_Wall();
            var document = Host.OpenDocument(deconstruct);
            Host.PickFromModel(deconstruct.Params.Input[0]);

            // Outputs 0 and 2 are asked for, so outputs[1] holds output 2, the wall settings.
            IGH_Goo[][] outputs = Host.WaitForOutputs(deconstruct, 0, 2);
            var curve = (GH_Curve)outputs[0].Single();
            var settings = (Types.Settings<Model.Settings.Wall>)outputs[1].Single();
            Assert.Equal((new Point3d(0, 0, 0), new Point3d(5, 2, 0)), (curve.Value.PointAtStart, curve.Value.PointAtEnd));
            // These are the height, thickness and ID that PutWall gave the wall.
            Assert.Equal((3.0, 0.25, "W-1"), (settings.Value.Height.Value, settings.Value.Thickness.Value, settings.Value.Id));
            Host.CloseDocumentAndDisconnect(document);
        }

        [Fact]
        public async Task PropertySettingsOfAModelElementGiveItsClassificationAndPropertyValues()
        {
            using var server = await Host.Connect();
            string guid = PutWall(server).ToString();
            // The server's model is edited inside a lock on it, as other tests here do before
            // changing it.
            lock (server.Model)
            {
                JToken system = server.Model["classificationSystems"][0];
                // The first child of the first item of the first classification system; the
                // deconstruct output at the end expects its name to read "EL-W Wall".
                JToken wallItem = system["items"][0]["children"][0];
                JToken cost = server.Model["properties"].First(p => (string)p["name"] == "Cost");
                // Both maps are keyed by the wall's guid. The classification maps the system's
                // guid to the item's guid, and the property values map the Cost property's guid to
                // 125.5.
                server.Model["classifications"][guid] = new JObject { [(string)system["classificationSystemId"]["guid"]] = wallItem["classificationItemId"]["guid"] };
                server.Model["propertyValues"][guid] = new JObject { [(string)cost["propertyId"]["guid"]] = 125.5 };
            }

            var element = new PersistentParams.AC_Wall();
            var get = new GetPropertySettings();
            var deconstruct = new AC_Deconstruct_Property_Settings();
            // The element parameter feeds GetPropertySettings, whose output feeds the deconstruct.
            // Its output 0 gives classification names and output 1 gives property values.
            get.Params.Input[0].AddSource(element);
            deconstruct.Params.Input[0].AddSource(get.Params.Output[0]);
            var document = Host.OpenDocument(element, get, deconstruct);
            Host.PickFromModel(element);

            IGH_Goo[][] outputs = Host.WaitForOutputs(deconstruct, 0, 1);
            Assert.Equal(new[] { "EL-W Wall" }, outputs[0].Select(g => g.ToString()));
            Assert.Contains(outputs[1], g => g.ToString().Contains("Cost") && g.ToString().Contains("125.5"));
            Host.CloseDocumentAndDisconnect(document);
        }

        /// <summary>Puts one wall into the application's model.</summary>
        static Guid PutWall(ArchicadStandIn.StandInServer server)
        {
            // A wall from (0,0,0) to (5,2,0), 3 high and 0.25 thick, with ID W-1; the first test
            // reads all of these back.
            var wall = new Base.AC_Wall(AC_Line.ConvertToAc(new Line(new Point3d(0, 0, 0), new Point3d(5, 2, 0))))
            {
                Settings = new Model.Settings.Wall { Height = 3, Thickness = 0.25, Id = "W-1" }
            };
            Guid guid = Guid.NewGuid();
            // The wall goes to the server as JSON produced by Serialize_Remoting and then parsed.
            // The new guid returned here is the key the property test uses.
            server.ChangeElement(guid, JObject.Parse(AC_Utility.Object.Serialize_Remoting(wall)));
            return guid;
        }

        [Fact]
        public async Task ExtrudedShellTakenFromTheModelGivesItsProfileWhereItWasDrawn()
        {
            using var server = await Host.Connect();
            var profile = new PolylineCurve(new[] { new Point3d(1, 1, 0), new Point3d(3, 1, 0), new Point3d(3, 2, 0) });
            // A three-point profile at z 0 extruded along (0,0,2). The test expects the
            // deconstructed curve to start and end at the drawn points, not at a moved copy.
            server.ChangeElement(Guid.NewGuid(), JObject.Parse(AC_Utility.Object.Serialize_Remoting(new Base.AC_Shell_Extruded(profile, new Vector3d(0, 0, 2)))));

            var deconstruct = new AC_Deconstruct_Shell_Extruded();
            var document = Host.OpenDocument(deconstruct);
            Host.PickFromModel(deconstruct.Params.Input[0]);

            var curve = ((GH_Curve)Host.WaitForOutputs(deconstruct, 0)[0].Single()).Value;
            Assert.Equal((profile.PointAtStart, profile.PointAtEnd), (curve.PointAtStart, curve.PointAtEnd));
            Host.CloseDocumentAndDisconnect(document);
        }

        [Fact]
        public async Task PropertySettingsAfterAnUnreadableIdStayWithTheirElement()
        {
            using var server = await Host.Connect();
            PutWall(server);

            // The element IDs come from an empty text, which is no ID, and then from the wall.
            var text = new Grasshopper.Kernel.Parameters.Param_String();
            // The empty string is the first source of the ID input and yields no usable ID.
            text.SetPersistentData(new GH_String(""));
            var element = new PersistentParams.AC_Wall();
            var get = new GetPropertySettings();
            get.Params.Input[0].AddSource(text);
            // Source order sets item order: the empty text gives item 0 and the wall gives item 1.
            get.Params.Input[0].AddSource(element);
            var document = Host.OpenDocument(text, element, get);
            Host.PickFromModel(element);

            List<IGH_Goo> settings = null;
            // The list is re-read on each poll until it holds two items and the wall's item is
            // set. The final read stays in settings for the assertion that follows.
            Assert.True(Host.WaitFor(() => (settings = get.Params.Output[0].VolatileData.AllData(false).ToList()).Count == 2 && settings[1] != null));
            Assert.Null(settings[0]);
            Host.CloseDocumentAndDisconnect(document);
        }
    }
}
