using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ArchiCAD.Components;
using ArchiCAD.Types;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using Xunit;

namespace ArchiCAD.Tests
{
    public class HotlinkTests
    {
        // A rotation given in the hotlink settings turns the plane of the hotlink sent to the model; the hotlink taken
        // back from the model deconstructs into settings with that rotation and its mirroring.
        [Fact]
        public async Task RotationOfTheSettingsReachesTheModelAndDeconstructs()
        {
            using var server = StandIn.Start();
            Host.StartUiThread();
            AC_ConnectionManager.Instance.Port = server.Port;
            Assert.True(await AC_ConnectionManager.Instance.StartConnection());
            var document = new GH_Document();
            var settings = new AC_Hotlink_Settings();
            var hotlink = new Components.AC_Hotlink();
            var deconstruct = new AC_Deconstruct_Hotlink();
            var deconstructSettings = new AC_Hotlink_Deconstruct_Settings();
            Instances.ActiveCanvas.Invoke(new Action(() =>
            {
                foreach (GH_Document old in Instances.DocumentServer.ToList())
                    Instances.DocumentServer.RemoveDocument(old);
                Instances.DocumentServer.AddDocument(document);
                Instances.ActiveCanvas.Document = document;
                foreach (var obj in new IGH_DocumentObject[] { settings, hotlink, deconstruct, deconstructSettings })
                    document.AddObject(obj, false);
                ((Param_Number)settings.Params.Input.Single(p => p.Name == "AC_Hotlink_Settings_Comp_IParam4_Name")).SetPersistentData(new GH_Number(30));
                ((PersistentParams.HotlinkModule)hotlink.Params.Input[1]).SetPersistentData(new GeneralData<Model.Elements.HotlinkModule>(new Model.Elements.HotlinkModule { Name = "Module", Location = "/modules/Module.pln" }));
                ((Param_Point)hotlink.Params.Input[2]).SetPersistentData(new GH_Point(new Point3d(1, 2, 0)));
                hotlink.Params.Input[3].AddSource(settings.Params.Output[0]);
                deconstructSettings.Params.Input[0].AddSource(deconstruct.Params.Output[2]);
                document.NewSolution(false);
            }));

            for (int i = 0; i < 100 && server.GetElements().Count == 0; i++)
                Thread.Sleep(50);
            var xAxis = server.GetElements().Single()["Plane"]["XAxis"];
            Assert.Equal(Math.Cos(Math.PI / 6), (double)xAxis["X"], 9);
            Assert.Equal(Math.Sin(Math.PI / 6), (double)xAxis["Y"], 9);

            // What a user does on the canvas: the hotlink parameter's first menu item takes the hotlink from the model.
            Instances.ActiveCanvas.Invoke(new Action(() =>
            {
                var menu = new ContextMenuStrip();
                deconstruct.Params.Input[0].AppendMenuItems(menu);
                menu.Items[0].PerformClick();
            }));
            IGH_Goo[] outputs = null;
            for (int i = 0; i < 100 && (outputs == null || outputs.Any(o => o == null)); i++)
            {
                Thread.Sleep(50);
                outputs = (IGH_Goo[])Instances.ActiveCanvas.Invoke(new Func<IGH_Goo[]>(() =>
                    new[] { 2, 3 }.Select(o => deconstructSettings.Params.Output[o].VolatileData.AllData(true).FirstOrDefault()).ToArray()));
            }
            Assert.Equal(30, ((GH_Number)outputs[0]).Value, 9);
            Assert.False(((GH_Boolean)outputs[1]).Value);
            Instances.ActiveCanvas.Invoke(new Action(() => Instances.DocumentServer.RemoveDocument(document)));
            AC_ConnectionManager.Instance.BreakConnection();
        }
    }
}
