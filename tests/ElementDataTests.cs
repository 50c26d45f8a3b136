/*
 * Round-trips a wall through the add-on command JSON. The wall's settings refer to a layer and a
 * story that are put into the global database first. The wall list is written with
 * Serialize_Remoting and read back with Deserialize_Remoting. Its end points, numeric settings,
 * id, structure type, layer name and story text are then compared with what went in. The layer and
 * story are removed at the end, so the database is left as the test found it.
 */
using System.Collections.Generic;
using ArchiCAD.Base;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Model.Database;
using ArchiCAD.Model.Viewpoints;
using Newtonsoft.Json.Linq;
using Rhino.Geometry;
using Xunit;

namespace ArchiCAD.Tests
{
    public class ElementDataTests
    {
        [Fact]
        public void WallWrittenAsCommandJsonReadsBackWhole()
        {
            var layer = JObject.Parse("{\"layerAttribute\":{\"attributeId\":{\"guid\":\"a1a1a1a1-0000-0000-0000-000000000001\"},\"name\":\"Walls\",\"isWireframe\":false,\"isHidden\":false,\"isLocked\":false}}").ToObject<Layer>();
            var story = JObject.Parse("{\"storyNavigatorItem\":{\"navigatorItemId\":{\"guid\":\"a1a1a1a1-0000-0000-0000-000000000002\"},\"prefix\":\"1.\",\"name\":\"Ground\",\"floorNumber\":1,\"floorLevel\":0}}").ToObject<Story>();
            GlobalDatabase.Get.AddObject(layer);
            GlobalDatabase.Get.AddObject(story);
            var wall = new AC_Wall(AC_Line.ConvertToAc(new Line(new Point3d(0, 0, 0), new Point3d(5, 2, 0))))
            {
                Settings = new Model.Settings.Wall
                {
                    StructureType = AC_Elem_Structure.AC_Basic, WallType = (int)AC_Wall_Types.STRAIGHT, Height = 3, Thickness = 0.25,
                    ReferenceLineLocation = (int)AC_Wall_ReferenceLinePositions.CENTER, Offset = 0.1, Layer = new Ref<Layer>(layer), HomeStory = new Ref<Story>(story), Id = "W-1"
                }
            };

            // The add-on command JSON, read back as the plug-in reads element replies.
            var json = AC_Utility.Object.Serialize_Remoting(new List<IAC_Elem> { wall });
            // IsType passes only for exactly AC_Wall, so the reading must restore the concrete
            // element type behind IAC_Elem.
            var read = Assert.IsType<AC_Wall>(AC_Utility.Object.Deserialize_Remoting<List<IAC_Elem>>(json)[0]);

            var settings = read.Settings;
            Assert.Equal((new Point3d(0, 0, 0), new Point3d(5, 2, 0)), (read.Curve.PointAtStart, read.Curve.PointAtEnd));
            Assert.Equal((3.0, 0.25, 0.1, (int)AC_Wall_ReferenceLinePositions.CENTER, (int)AC_Wall_Types.STRAIGHT, "W-1"), (settings.Height.Value, settings.Thickness.Value, settings.Offset.Value, settings.ReferenceLineLocation.Value, settings.WallType.Value, settings.Id));
            // The story reads back as its prefix and name joined by a space: "1." and "Ground"
            // give "1. Ground".
            Assert.Equal((AC_Elem_Structure.AC_Basic, "Walls", "1. Ground"), (settings.StructureType.Value, settings.Layer.Get.Name, settings.HomeStory.Get.ToString()));
            // The project's database outlives this test; the stories a connected project lists are its own.
            GlobalDatabase.Get.RemoveObject(layer);
            GlobalDatabase.Get.RemoveObject(story);
        }
    }
}
