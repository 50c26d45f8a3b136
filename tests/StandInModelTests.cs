using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ArchiCAD.Base;
using ArchiCAD.Components;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Newtonsoft.Json.Linq;
using Rhino.Geometry;
using Xunit;

namespace ArchiCAD.Tests
{
    // What the application keeps of the elements a component sends: each solve sends them again with CreateElements,
    // tagged with the component's guid, and they carry the property settings fed into them.
    public class StandInModelTests
    {
        [Fact]
        public async Task ReSolvedWallsReplaceWhatTheirComponentMadeUnderTheSameGuids()
        {
            using var server = await Host.Connect();
            var walls = new Components.AC_Wall();
            var other = new Components.AC_Wall();
            ((Param_Curve)walls.Params.Input[1]).SetPersistentData(Curve(0, 0, 5, 0), Curve(0, 3, 5, 3));
            ((Param_Curve)other.Params.Input[1]).SetPersistentData(Curve(10, 0, 15, 0));
            GH_Document document = Host.OpenDocument(walls, other);
            Assert.True(Host.WaitFor(() => Served(server) == 1));
            List<JObject> before = server.GetElements().ToList();

            // The component's two lines become one new line and it is solved again.
            Host.OnUiThread(() =>
            {
                var lines = (Param_Curve)walls.Params.Input[1];
                lines.SetPersistentData(Curve(0, 6, 4, 6));
                lines.ExpireSolution(true);
            });
            Assert.True(Host.WaitFor(() => Served(server) == 2));
            List<JObject> after = server.GetElements().ToList();

            // The component's first wall now has the new line, its second is gone, and the other component's wall stays.
            Guid made = (Guid)before.First(e => (Guid)e["UserData"]["Guid"] == walls.InstanceGuid)["Guid"];
            JObject kept = before.Single(e => (Guid)e["UserData"]["Guid"] == other.InstanceGuid);
            Assert.Equal(2, after.Count);
            Assert.True(JToken.DeepEquals(kept, after.Single(e => (Guid)e["Guid"] == (Guid)kept["Guid"])));
            var wall = (Base.AC_Wall)AC_Utility.Object.Deserialize_Remoting<IAC_Elem>(after.Single(e => (Guid)e["Guid"] == made).ToString());
            Assert.Equal((new Point3d(0, 6, 0), new Point3d(4, 6, 0)), (wall.Curve.PointAtStart, wall.Curve.PointAtEnd));
            Assert.True(Host.WaitFor(() => walls.Params.Output[0].VolatileData.AllData(true).OfType<Types.IAC_GeometricGoo>().SingleOrDefault()?.Guid == made));
            Host.CloseDocumentAndDisconnect(document);
        }

        // The property and the classification are chosen in the property settings' selector, as a user does.
        [Fact]
        public async Task PropertyValueAndClassificationSetOnAWallReadBackFromTheModel()
        {
            using var server = await Host.Connect();
            var properties = new AC_Property_Settings();
            string cost = Host.ChooseProperties(properties).Single(name => name.Contains("Cost"));

            var settings = new AC_Wall_Settings();
            var wall = new Components.AC_Wall();
            var get = new GetPropertySettings();
            var deconstruct = new AC_Deconstruct_Property_Settings();
            GH_Document document = Host.OpenDocument(() =>
            {
                ((Param_Number)properties.Params.Input.Single(p => p.Name == cost)).SetPersistentData(new GH_Number(42.5));
                settings.Params.Input.OfType<PersistentParams.AC_Property_Settings>().Single().AddSource(properties.Params.Output[0]);
                ((Param_Curve)wall.Params.Input[1]).SetPersistentData(Curve(0, 0, 5, 0));
                wall.Params.Input[2].AddSource(settings.Params.Output[0]);
                get.Params.Input[0].AddSource(wall.Params.Output[0]);
                deconstruct.Params.Input[0].AddSource(get.Params.Output[0]);
            }, properties, settings, wall, get, deconstruct);

            // Once the wall is created its output expires the reading components, which then ask the model.
            string[][] outputs = null;
            Assert.True(Host.WaitFor(() => (outputs = new[] { 0, 1 }.Select(o => deconstruct.Params.Output[o].VolatileData.AllData(true).Select(g => g.ToString()).ToArray()).ToArray())[1].Any(p => p.Contains("Cost"))));
            Assert.Equal(new[] { "EL-W Wall" }, outputs[0]);
            Assert.Contains(outputs[1], p => p.Contains("Cost") && p.Contains("42.5"));
            Host.CloseDocumentAndDisconnect(document);
        }

        static GH_Curve Curve(double x0, double y0, double x1, double y1) => new GH_Curve(new LineCurve(new Point3d(x0, y0, 0), new Point3d(x1, y1, 0)));

        static int Served(ArchicadStandIn.StandInServer server) => server.Served.Count(name => name.EndsWith("CreateElements"));
    }
}
