/*
 * Covers what happens to a definition on the canvas. Deleting a wall component removes its wall
 * from the server's model. Writing each object into a GH_Chunk and reading it into a fresh
 * instance of its type keeps the wall's curve and the properties chosen as inputs. Frame class and
 * profile settings that were saved early still read back. Removing a parameter or component before
 * the connection ends leaves it with no error messages.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using ArchiCAD.Components;
using GH_IO.Serialization;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using Xunit;

namespace ArchiCAD.Tests
{
    // What a user does with a definition on the canvas document: delete a component, save and open it again.
    public class DocumentTests
    {
        [Fact]
        public async Task DeletingAWallComponentDeletesItsWallFromTheModel()
        {
            using var server = await Host.Connect();
            var wall = new Components.AC_Wall();
            ((Param_Curve)wall.Params.Input[1]).SetPersistentData(new GH_Curve(new LineCurve(new Point3d(0, 0, 0), new Point3d(5, 0, 0))));
            var document = Host.OpenDocument(wall);

            // The output shows the wall once the model has sent it back.
            var output = (PersistentParams.AC_Wall)wall.Params.Output[0];
            // The wait ends when the output parameter holds one item.
            Assert.True(Host.WaitFor(() => output.PersistentData.DataCount == 1));
            Assert.Single(server.GetElements());
            // Removing an object from the document is done on the UI thread.
            Host.OnUiThread(() => document.RemoveObject(wall, true));
            // The deletion is confirmed only once the server's model holds no elements.
            Assert.True(Host.WaitFor(() => server.GetElements().Count == 0));
            Host.CloseDocumentAndDisconnect(document);
        }

        [Fact]
        public async Task ADefinitionWrittenAndReadIntoANewDocumentKeepsItsCurveAndChosenProperties()
        {
            using var server = await Host.Connect();
            var line = new Line(new Point3d(0, 0, 0), new Point3d(5, 2, 0));
            var wall = new Components.AC_Wall();
            ((Param_Curve)wall.Params.Input[1]).SetPersistentData(new GH_Curve(new LineCurve(line)));
            var properties = new AC_Property_Settings();
            // This document is built directly instead of through Host.OpenDocument, and objects
            // are added in order, so the wall is object 0 and the settings are object 1.
            var document = new GH_Document();
            document.AddObject(wall, false);
            document.AddObject(properties, false);
            // The chosen property names are expected to become the component's input names, which
            // is what the round trip is checked against.
            var chosen = Host.ChooseProperties(properties);
            Assert.Equal(2, chosen.Length);

            // The host saves each object into a chunk of the archive and opens it by making each object of its type again.
            var archive = new GH_Chunk("Definition");
            for (int i = 0; i < document.Objects.Count; i++)
                document.Objects[i].Write(archive.CreateChunk("Object", i));
            var read = new GH_Document();
            Host.OnUiThread(() =>
            {
                for (int i = 0; i < document.Objects.Count; i++)
                {
                    // Reading needs a parameterless constructor, because a new instance of the
                    // same runtime type is created before Read fills it. The reading runs on the
                    // UI thread.
                    var obj = (IGH_DocumentObject)Activator.CreateInstance(document.Objects[i].GetType());
                    Assert.True(obj.Read(archive.FindChunk("Object", i)));
                    read.AddObject(obj, false);
                }
            });

            // The curve is taken from the persistent data of input 1 of the read wall.
            var curve = ((Param_Curve)((IGH_Component)read.Objects[0]).Params.Input[1]).PersistentData.AllData(true).OfType<GH_Curve>().Single().Value;
            Assert.Equal((line.From, line.To), (curve.PointAtStart, curve.PointAtEnd));
            Assert.Equal(chosen, ((IGH_Component)read.Objects[1]).Params.Input.Select(p => p.Name));
            // Ends the connection that Host.Connect opened, since no document here was opened
            // through the host.
            AC_ConnectionManager.Instance.BreakConnection();
        }

        [Fact]
        public void AFrameClassSavedBeforeItHasALibraryPartOpensAgainWithItsStateAndClassName()
        {
            // No server is started; only the UI thread is needed to write and read the object.
            Host.StartUiThread();
            var frame = new AC_CurtainWall_Frame_Settings();
            new GH_Document().AddObject(frame, false);
            ((Param_String)frame.Params.Input[0]).SetPersistentData(new GH_String("Mullion"));
            var archive = new GH_Chunk("Object");
            // Input 0 holds the class name "Mullion", and no library part has been fetched when
            // the object is written.
            Assert.True(frame.Write(archive));

            var read = new AC_CurtainWall_Frame_Settings();
            Host.OnUiThread(() => Assert.True(read.Read(archive)));
            new GH_Document().AddObject(read, false);
            // The read frame must come back with the same inputs as the written one, and still
            // hold the class name in input 0.
            Assert.Equal(frame.Params.Input.Select(p => p.Name), read.Params.Input.Select(p => p.Name));
            Assert.Equal("Mullion", ((Param_String)read.Params.Input[0]).PersistentData.AllData(true).OfType<GH_String>().Single().Value);
        }

        [Fact]
        public void ProfileSettingsSavedWithNoProfileOpensAgain()
        {
            Host.StartUiThread();
            var settings = new AC_Profile_Settings();
            var archive = new GH_Chunk("Object");
            // Written straight after construction, with no profile chosen.
            Assert.True(settings.Write(archive));

            Host.OnUiThread(() => Assert.True(new AC_Profile_Settings().Read(archive)));
        }

        [Fact]
        public async Task AParameterDeletedFromTheCanvasNoLongerTakesConnectionNotices()
        {
            using var server = await Host.Connect();
            var pen = new Parameters.Pen();
            var document = Host.OpenDocument(pen);
            // The parameter leaves the document before the connection breaks, so it should get no
            // notice of the break.
            Host.OnUiThread(() => document.RemoveObject(pen, false));

            // The connection ends: the deleted parameter is let go by the connection manager and shows no notice.
            AC_ConnectionManager.Instance.BreakConnection();
            // No error messages shows the manager no longer reached the removed parameter.
            Assert.Empty(pen.RuntimeMessages(GH_RuntimeMessageLevel.Error));
            Host.CloseDocumentAndDisconnect(document);
        }

        [Fact]
        public async Task AComponentDeletedFromTheCanvasNoLongerTakesConnectionNotices()
        {
            using var server = await Host.Connect();
            var wall = new Components.AC_Wall();
            var document = Host.OpenDocument(wall);
            Host.OnUiThread(() => document.RemoveObject(wall, false));

            // The connection ends: the deleted component is let go by the connection manager and shows no notice.
            AC_ConnectionManager.Instance.BreakConnection();
            // The same check as for the parameter, here for a removed wall component.
            Assert.Empty(wall.RuntimeMessages(GH_RuntimeMessageLevel.Error));
            Host.CloseDocumentAndDisconnect(document);
        }
    }
}
