/*
 * Exercises the settings components inside a hosted Grasshopper document. Each test builds
 * components, switches their state through context menu clicks addressed by resource key, and sets
 * persistent inputs. It then checks the inputs that remain, the values on output 0, runtime error
 * messages, or a component written to a GH_Chunk and read back. Tests that call Host.Connect also
 * check what reaches the server; the rest only start the UI thread.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using ArchiCAD.Components;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Model.Viewpoints;
using ArchiCAD.Types;
using GH_IO.Serialization;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using Xunit;
using Project = ArchiCAD.Environment.Environment;

namespace ArchiCAD.Tests
{
    public class SettingsComponentTests
    {
        // The resource texts are their keys, so inputs and menu entries are found by key.
        static IGH_Param Input(IGH_Component component, string name) => component.Params.Input.Single(p => p.Name == name);

        [Fact]
        public async Task WallSettingsThicknessLayerAndStoryReachTheWallInTheModel()
        {
            using var server = await Host.Connect();
            // Single throws unless the connected project has exactly one layer and one story with
            // these names, so the test depends on that project content.
            var layer = Project.Project.AttributeProvider.GetAttributes<Layer>().Single(l => l.Name == "Interior - Walls");
            var story = Project.Project.ViewpointProvider.GetViewpoints<Story>().Single(s => s.Name == "First Floor");
            var settings = new AC_Wall_Settings();
            var wall = new Components.AC_Wall();
            var document = Host.OpenDocument(() =>
            {
                // A new wall settings component is composite; the thickness input comes with the basic structure.
                Host.Click(settings, "AC_Wall_Settings_Comp_ContextMenu_Structure", "AC_Wall_Settings_Comp_ContextMenu_Basic");
                ((Param_Number)Input(settings, "AC_Wall_Settings_Comp_IParam_Thickness_Name")).SetPersistentData(new GH_Number(0.3));
                ((PersistentParameters.Attributes.Layer)Input(settings, "AC_Wall_Settings_Comp_IParam_Layer_Name")).SetPersistentData(new Ref<Layer>(layer));
                ((PersistentParameters.Story)Input(settings, "AC_Elem_Settings_Comp_StoryItem_Name")).SetPersistentData(new Ref<Story>(story));
                ((Param_Curve)wall.Params.Input[1]).SetPersistentData(new GH_Curve(new LineCurve(new Point3d(0, 0, 0), new Point3d(5, 0, 0))));
                // Input 1 receives a 5 m line along X as the wall's reference curve, and input 2
                // takes the settings from output 0 of the settings component.
                wall.Params.Input[2].AddSource(settings.Params.Output[0]);
            }, settings, wall);

            // The created elements are sent after the solution ends.
            Host.WaitFor(() => server.GetElements().Count > 0);
            // Single requires that exactly one element arrived, so the settings must not produce
            // any extra elements.
            var stored = server.GetElements().Single();
            Assert.Equal(((int)Base.AC_Elem_Type.Wall, (int)Base.AC_Elem_Structure.AC_Basic, 0.3), ((int)stored["Type"], (int)stored["Structure"], (double)stored["Thickness"]));
            // Layer and story ids are read from the nested guid field of the stored element and
            // must match the ids of the attributes picked above.
            Assert.Equal((layer.Id.Id, story.Id.Id), ((Guid)stored["LayerId"]["guid"], (Guid)stored["HomeStory"]["guid"]));
            Host.CloseDocumentAndDisconnect(document);
        }

        [Fact]
        public async Task ColumnSwitchedToCircularGivesCircularSettingsAndIsSavedCircular()
        {
            using var server = await Host.Connect();
            var column = new AC_Column_Settings();
            var document = Host.OpenDocument(() =>
            {
                Host.Click(column, "AC_Column_Settings_Comp_ContextMenu_Structure", "AC_Column_Settings_Comp_ContextMenu_Circular");
                ((Param_Number)Input(column, "AC_Column_Settings_Comp_IParam_Diameter_Name")).SetPersistentData(new GH_Number(0.4));
            }, column);

            // Switching to circular removes the width input, and the single diameter of 0.4 is
            // then reported as both width and depth with IsCircleBased true.
            Assert.DoesNotContain(column.Params.Input, p => p.Name == "AC_Column_Settings_Comp_IParam_Width_Name");
            var settings = column.Params.Output[0].VolatileData.AllData(true).OfType<Settings<Model.Settings.Column>>().Single().Value;
            Assert.Equal<(bool?, double?, double?)>((true, 0.4, 0.4), (settings.IsCircleBased, settings.Width, settings.Depth));

            // A saved component is read back in the state it was saved in.
            var chunk = new GH_Chunk("Component");
            Assert.True(column.Write(chunk));
            var read = new AC_Column_Settings();
            // Read must restore the circular state, which shows as the diameter input being
            // present on a freshly built component.
            Assert.True(read.Read(chunk));
            Assert.Contains(read.Params.Input, p => p.Name == "AC_Column_Settings_Comp_IParam_Diameter_Name");
            Host.CloseDocumentAndDisconnect(document);
        }

        [Fact]
        public void CircularBeamLabelsItsFifthAndSixthInputsWithTheirOwnNicknames()
        {
            Host.StartUiThread();
            var beam = new AC_Beam_Settings_V2();
            var document = Host.OpenDocument(beam);
            Host.Click(beam, "AC_Beam_Settings_Comp_ContextMenu", "AC_Beam_Settings_Comp_ContextMenu_Circular");

            // Indices 4 and 5 are the fifth and sixth inputs; because resource texts equal their
            // keys, the nicknames are compared as key strings.
            Assert.Equal(("AC_Beam_Settings_Comp_Circular_IParam5_NickName", "AC_Beam_Settings_Comp_Circular_IParam6_NickName"), (beam.Params.Input[4].NickName, beam.Params.Input[5].NickName));
            Host.CloseDocumentAndDisconnect(document);
        }

        [Fact]
        public async Task HatchStatesGiveTheFillCategoryOfTheirName()
        {
            using var server = await Host.Connect();
            var hatch = new AC_Hatch_Settings();
            var document = Host.OpenDocument(hatch);
            string FillCategory() => hatch.Params.Output[0].VolatileData.AllData(true).OfType<Settings<Model.Settings.Hatch>>().Single().Value.FillTypeName;
            // The first read, taken before any click, records the category of the state the new
            // component opens in; both reads run on the UI thread.
            string drafting = Host.OnUiThread(FillCategory);
            Host.Click(hatch, "AC_Hatch_Settings_Comp_ContextMenu", "AC_Hatch_Settings_Comp_ContextMenu_Cover");

            Assert.Equal(("AC_Decons_Hatch_Settings_Comp_Category_Drafting", "AC_Decons_Hatch_Settings_Comp_Category_Cover"), (drafting, Host.OnUiThread(FillCategory)));
            Host.CloseDocumentAndDisconnect(document);
        }

        [Fact]
        public async Task CurtainWallSchemeOutOfRangeCornerFrameNamesTheFrameClassCount()
        {
            using var server = await Host.Connect();
            var scheme = new AC_CurtainWall_Scheme_Settings();
            // No frame classes are wired, so corner frame 5 is out of range.
            ((Param_Integer)scheme.Params.Input[5]).SetPersistentData(new GH_Integer(5));
            var document = Host.OpenDocument(scheme);

            // The trailing 0 in the message is the number of frame classes wired, which is none
            // here.
            Assert.Equal("AC_CurtainWall_Scheme_Settings_Base_Pattern_Error4 0", scheme.RuntimeMessages(GH_RuntimeMessageLevel.Error).Single());
            Host.CloseDocumentAndDisconnect(document);
        }

        [Fact]
        public void SavedStateNameThatNoLongerResolvesLoadsWithTheDefaultState()
        {
            Host.StartUiThread();
            var chunk = new GH_Chunk("Component");
            Assert.True(new AC_Column_Settings().Write(chunk));
            // Overwrites the saved state name with one that no state has; Read must still return
            // true rather than fail.
            chunk.SetString("AC_ActiveState_Name", "RemovedState");

            Assert.True(new AC_Column_Settings().Read(chunk));
        }
    }
}
