using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ArchiCAD.Base;
using ArchiCAD.Components;
using ArchiCAD.Model;
using Grasshopper;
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
            using var server = await Connect();
            var walls = new Components.AC_Wall();
            var other = new Components.AC_Wall();
            ((Param_Curve)walls.Params.Input[1]).SetPersistentData(Curve(0, 0, 5, 0), Curve(0, 3, 5, 3));
            ((Param_Curve)other.Params.Input[1]).SetPersistentData(Curve(10, 0, 15, 0));
            GH_Document document = Open(doc =>
            {
                doc.AddObject(walls, false);
                doc.AddObject(other, false);
            });
            WaitFor(() => Served(server) == 1);
            List<JObject> before = server.GetElements().ToList();

            // The component's two lines become one new line and it is solved again.
            Instances.ActiveCanvas.Invoke(new Action(() =>
            {
                var lines = (Param_Curve)walls.Params.Input[1];
                lines.SetPersistentData(Curve(0, 6, 4, 6));
                lines.ExpireSolution(true);
            }));
            WaitFor(() => Served(server) == 2);
            List<JObject> after = server.GetElements().ToList();

            // The component's first wall now has the new line, its second is gone, and the other component's wall stays.
            Guid made = (Guid)before.First(e => (Guid)e["UserData"]["Guid"] == walls.InstanceGuid)["Guid"];
            JObject kept = before.Single(e => (Guid)e["UserData"]["Guid"] == other.InstanceGuid);
            Assert.Equal(2, after.Count);
            Assert.True(JToken.DeepEquals(kept, after.Single(e => (Guid)e["Guid"] == (Guid)kept["Guid"])));
            var wall = (Base.AC_Wall)AC_Utility.Object.Deserialize_Remoting<IAC_Elem>(after.Single(e => (Guid)e["Guid"] == made).ToString());
            Assert.Equal((new Point3d(0, 6, 0), new Point3d(4, 6, 0)), (wall.Curve.PointAtStart, wall.Curve.PointAtEnd));
            WaitFor(() => (Guid?)Instances.ActiveCanvas.Invoke(new Func<Guid?>(() => walls.Params.Output[0].VolatileData.AllData(true).OfType<Types.IAC_GeometricGoo>().SingleOrDefault()?.Guid)) == made);
            Close(document);
        }

        [Fact]
        public async Task PropertyValueAndClassificationSetOnAWallReadBackFromTheModel()
        {
            using var server = await Connect();
            Guid item = (Guid)server.Model["classificationSystems"][0]["items"][0]["children"][0]["classificationItemId"]["guid"];
            Guid cost = (Guid)server.Model["properties"].First(p => (string)p["name"] == "Cost")["propertyId"]["guid"];
            var properties = new PropertySettings(new[] { new ObjectId(item) }, new[] { new Property(new ObjectId(cost), new Model.PropertyValue(42.5, PropertyDefinitionType.Number)) });

            var settings = new AC_Wall_Settings();
            var wall = new Components.AC_Wall();
            var get = new GetPropertySettings();
            var deconstruct = new AC_Deconstruct_Property_Settings();
            GH_Document document = Open(doc =>
            {
                foreach (var obj in new IGH_DocumentObject[] { settings, wall, get, deconstruct })
                    doc.AddObject(obj, false);
                settings.Params.Input.OfType<PersistentParams.AC_Property_Settings>().Single().SetPersistentData(new Types.AC_PropertySettings(properties));
                ((Param_Curve)wall.Params.Input[1]).SetPersistentData(Curve(0, 0, 5, 0));
                wall.Params.Input[2].AddSource(settings.Params.Output[0]);
                get.Params.Input[0].AddSource(wall.Params.Output[0]);
                deconstruct.Params.Input[0].AddSource(get.Params.Output[0]);
            });

            // Once the wall is created its output expires the reading components, which then ask the model.
            string[][] outputs = null;
            WaitFor(() => (outputs = (string[][])Instances.ActiveCanvas.Invoke(new Func<string[][]>(() =>
                new[] { 0, 1 }.Select(o => deconstruct.Params.Output[o].VolatileData.AllData(true).Select(g => g.ToString()).ToArray()).ToArray())))[1].Any(p => p.Contains("Cost")));
            Assert.Equal(new[] { "EL-W Wall" }, outputs[0]);
            Assert.Contains(outputs[1], p => p.Contains("Cost") && p.Contains("42.5"));
            Close(document);
        }

        static GH_Curve Curve(double x0, double y0, double x1, double y1) => new GH_Curve(new LineCurve(new Point3d(x0, y0, 0), new Point3d(x1, y1, 0)));

        static int Served(ArchicadStandIn.StandInServer server) => server.Served.Count(name => name.EndsWith("CreateElements"));

        static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 200 && !done(); i++)
                Thread.Sleep(50);
            Assert.True(done());
        }

        // The host's part: start the plug-in and connect it to the stand-in before any component is made.
        static async Task<ArchicadStandIn.StandInServer> Connect()
        {
            Host.StartUiThread();
            var server = StandIn.Start();
            AC_ConnectionManager.Instance.Port = server.Port;
            Assert.True(await AC_ConnectionManager.Instance.StartConnection());
            return server;
        }

        // Then it opens a document on the canvas, places the objects and solves it.
        static GH_Document Open(Action<GH_Document> place)
        {
            var document = new GH_Document();
            Instances.ActiveCanvas.Invoke(new Action(() =>
            {
                foreach (GH_Document old in Instances.DocumentServer.ToList())
                    Instances.DocumentServer.RemoveDocument(old);
                Instances.DocumentServer.AddDocument(document);
                Instances.ActiveCanvas.Document = document;
                place(document);
                document.NewSolution(false);
            }));
            return document;
        }

        static void Close(GH_Document document)
        {
            Instances.ActiveCanvas.Invoke(new Action(() => Instances.DocumentServer.RemoveDocument(document)));
            AC_ConnectionManager.Instance.BreakConnection();
        }
    }
}
