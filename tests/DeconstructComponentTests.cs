using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ArchiCAD.Base;
using ArchiCAD.Components;
using Grasshopper;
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
            using var server = StandIn.Start();
            await Connect(server);

            var deconstruct = new AC_Deconstruct_Wall();
            OpenDocument().AddObject(deconstruct, false);
            PickFromModel(deconstruct.Params.Input[0]);

            IGH_Goo[][] outputs = WaitForOutputs(deconstruct, 0, 2);
            var curve = (GH_Curve)outputs[0].Single();
            var settings = (Types.Settings<Model.Settings.Wall>)outputs[1].Single();
            Assert.Equal((new Point3d(0, 0, 0), new Point3d(5, 2, 0)), (curve.Value.PointAtStart, curve.Value.PointAtEnd));
            Assert.Equal((3.0, 0.25, "W-1"), (settings.Value.Height.Value, settings.Value.Thickness.Value, settings.Value.Id));
            AC_ConnectionManager.Instance.BreakConnection();
        }

        [Fact]
        public async Task PropertySettingsOfAModelElementGiveItsClassificationAndPropertyValues()
        {
            using var server = StandIn.Start();
            string guid = (await Connect(server)).ToString();
            lock (server.Model)
            {
                JToken system = server.Model["classificationSystems"][0];
                JToken wallItem = system["items"][0]["children"][0];
                JToken cost = server.Model["properties"].First(p => (string)p["name"] == "Cost");
                server.Model["classifications"][guid] = new JObject { [(string)system["classificationSystemId"]["guid"]] = wallItem["classificationItemId"]["guid"] };
                server.Model["propertyValues"][guid] = new JObject { [(string)cost["propertyId"]["guid"]] = 125.5 };
            }

            var element = new PersistentParams.AC_Wall();
            var get = new GetPropertySettings();
            var deconstruct = new AC_Deconstruct_Property_Settings();
            GH_Document document = OpenDocument();
            document.AddObject(element, false);
            document.AddObject(get, false);
            document.AddObject(deconstruct, false);
            get.Params.Input[0].AddSource(element);
            deconstruct.Params.Input[0].AddSource(get.Params.Output[0]);
            PickFromModel(element);

            IGH_Goo[][] outputs = WaitForOutputs(deconstruct, 0, 1);
            Assert.Equal(new[] { "EL-W Wall" }, outputs[0].Select(g => g.ToString()));
            Assert.Contains(outputs[1], g => g.ToString().Contains("Cost") && g.ToString().Contains("125.5"));
            AC_ConnectionManager.Instance.BreakConnection();
        }

        /// <summary>Connects the plug-in to the stand-in and puts one wall into the application's model.</summary>
        static async Task<Guid> Connect(ArchicadStandIn.StandInServer server)
        {
            Host.StartUiThread();
            AC_ConnectionManager.Instance.Port = server.Port;
            Assert.True(await AC_ConnectionManager.Instance.StartConnection());

            var wall = new Base.AC_Wall(AC_Line.ConvertToAc(new Line(new Point3d(0, 0, 0), new Point3d(5, 2, 0))))
            {
                Settings = new Model.Settings.Wall { Height = 3, Thickness = 0.25, Id = "W-1" }
            };
            Guid guid = Guid.NewGuid();
            server.ChangeElement(guid, JObject.Parse(AC_Utility.Object.Serialize_Remoting(wall)));
            return guid;
        }

        /// <summary>The host closes the open document and opens a new one on its canvas.</summary>
        static GH_Document OpenDocument()
        {
            foreach (GH_Document old in Instances.DocumentServer.ToList())
                Instances.DocumentServer.RemoveDocument(old);
            var document = new GH_Document();
            Instances.DocumentServer.AddDocument(document);
            Instances.ActiveCanvas.Invoke(new Action(() => Instances.ActiveCanvas.Document = document));
            return document;
        }

        /// <summary>What a user does on the canvas: the element parameter's first menu item takes one element from the model.</summary>
        static void PickFromModel(IGH_Param param)
        {
            var menu = new ContextMenuStrip();
            param.AppendMenuItems(menu);
            menu.Items[0].PerformClick();
        }

        /// <summary>Reads the outputs on the host's UI thread, where solutions run, once each one named holds data.</summary>
        static IGH_Goo[][] WaitForOutputs(GH_Component component, params int[] outputs)
        {
            for (int i = 0; i < 200; i++)
            {
                var data = (IGH_Goo[][])Instances.ActiveCanvas.Invoke(new Func<IGH_Goo[][]>(() =>
                    outputs.Select(o => component.Params.Output[o].VolatileData.AllData(true).ToArray()).ToArray()));
                if (data.All(d => d.Length > 0)) return data;
                Thread.Sleep(50);
            }
            throw new TimeoutException();
        }
    }
}
