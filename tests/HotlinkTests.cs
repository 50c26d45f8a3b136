/*
 * Places a hotlink whose settings come from a hotlink settings component, then checks what reaches
 * the model the connected server keeps. In the first test, a 30-degree rotation must turn the
 * placed plane's x axis. The hotlink picked back from the model must then deconstruct into that
 * rotation with no mirroring. In the second test, the adjust-elevation state with its
 * ignore-top-floor-links input set true must reach the model.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using ArchiCAD.Components;
using ArchiCAD.Types;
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
            using var server = await Host.Connect();
            var settings = new AC_Hotlink_Settings();
            var hotlink = new Components.AC_Hotlink();
            var deconstruct = new AC_Deconstruct_Hotlink();
            var deconstructSettings = new AC_Hotlink_Deconstruct_Settings();
            // The rotation input is found by name, and data and wires are given in the set-up so
            // that the inputs exist when they are set.
            var document = Host.OpenDocument(() =>
            {
                ((Param_Number)settings.Params.Input.Single(p => p.Name == "AC_Hotlink_Settings_Comp_IParam4_Name")).SetPersistentData(new GH_Number(30));
                ((PersistentParams.HotlinkModule)hotlink.Params.Input[1]).SetPersistentData(new GeneralData<Model.Elements.HotlinkModule>(new Model.Elements.HotlinkModule { Name = "Module", Location = "/modules/Module.pln" }));
                ((Param_Point)hotlink.Params.Input[2]).SetPersistentData(new GH_Point(new Point3d(1, 2, 0)));
                hotlink.Params.Input[3].AddSource(settings.Params.Output[0]);
                deconstructSettings.Params.Input[0].AddSource(deconstruct.Params.Output[2]);
            }, settings, hotlink, deconstruct, deconstructSettings);

            // The wait's result is not asserted; Single on the next line fails unless exactly one
            // element was made.
            Host.WaitFor(() => server.GetElements().Count > 0);
            var xAxis = server.GetElements().Single()["Plane"]["XAxis"];
            // Thirty degrees is pi over six, so the x axis must be (cos 30°, sin 30°), about
            // (0.866025404, 0.5), checked to nine decimals.
            Assert.Equal(Math.Cos(Math.PI / 6), (double)xAxis["X"], 9);
            Assert.Equal(Math.Sin(Math.PI / 6), (double)xAxis["Y"], 9);

            Host.PickFromModel(deconstruct.Params.Input[0]);
            // Outputs 2 and 3 come back in that order, so outputs[0] holds the rotation and
            // outputs[1] the mirroring; a timeout throws.
            IGH_Goo[][] outputs = Host.WaitForOutputs(deconstructSettings, 2, 3);
            Assert.Equal(30, ((GH_Number)outputs[0].First()).Value, 9);
            Assert.False(((GH_Boolean)outputs[1].First()).Value);
            Host.CloseDocumentAndDisconnect(document);
        }

        // In the adjust-elevation state, true at the ignore-top-floor-links input reaches the model as true.
        [Fact]
        public async Task IgnoreTopFloorLinksOfTheSettingsReachesTheModel()
        {
            using var server = await Host.Connect();
            var settings = new AC_Hotlink_Settings();
            var hotlink = new Components.AC_Hotlink();
            var document = Host.OpenDocument(() =>
            {
                // The menu click comes first because the ignore-top-floor-links input is looked up
                // by name after it, and Single throws if the component lacks it then.
                Host.Click(settings, "AC_Hotlink_Settings_Comp_ContextMenu", "AC_Hotlink_Settings_Comp_ContextMenu_AdjustElevation");
                ((Param_Boolean)settings.Params.Input.Single(p => p.Name == "AC_Hotlink_Settings_Comp_IParam8_Name")).SetPersistentData(new GH_Boolean(true));
                ((PersistentParams.HotlinkModule)hotlink.Params.Input[1]).SetPersistentData(new GeneralData<Model.Elements.HotlinkModule>(new Model.Elements.HotlinkModule { Name = "Module", Location = "/modules/Module.pln" }));
                ((Param_Point)hotlink.Params.Input[2]).SetPersistentData(new GH_Point(new Point3d(1, 2, 0)));
                hotlink.Params.Input[3].AddSource(settings.Params.Output[0]);
            }, settings, hotlink);

            Host.WaitFor(() => server.GetElements().Count > 0);
            Assert.True((bool)server.GetElements().Single()["IgnoreTopFloorLinks"]);
            Host.CloseDocumentAndDisconnect(document);
        }
    }
}
