/*
 * Checks three parameter behaviours. A layer taken from the connected project must survive being
 * written to a GH_Chunk and read into a new parameter. An AC_Point cast to GH_Point must be scaled
 * into the Rhino document's units. A favorite deserialized from JSON must be measurable and
 * renderable into a capsule bitmap. Only the layer test needs a server connection; the others
 * start just the UI thread.
 */
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Types;
using GH_IO.Serialization;
using Newtonsoft.Json;
using Grasshopper.Kernel.Types;
using Rhino;
using Rhino.Geometry;
using Xunit;

namespace ArchiCAD.Tests
{
    public class ParameterTests
    {
        [Fact]
        public async Task LayerPickedFromTheModelKeepsItsValueThroughWriteAndRead()
        {
            using var server = await Host.Connect();
            var layer = Environment.Environment.Project.AttributeProvider.GetAttributes<Layer>().First();

            var param = new PersistentParameters.Attributes.Layer();
            param.PersistentData.Append(new Ref<Layer>(layer));
            var chunk = new GH_Chunk("Parameter");
            Assert.True(param.Write(chunk));

            var read = new PersistentParameters.Attributes.Layer();
            Assert.True(read.Read(chunk));
            var value = read.PersistentData.AllData(true).Cast<Ref<Layer>>().Single().Value;
            // Comparing the id and also the name read through Get checks that the reference
            // resolves back to the same project layer, not only that an id was stored.
            Assert.Equal((layer.Id, layer.Name), (value.Id, value.Get.Name));
            AC_ConnectionManager.Instance.BreakConnection();
        }

        [Fact]
        public void PointCastToAGrasshopperPointIsInTheDocumentUnitsAsItsPreview()
        {
            RhinoDoc.ActiveDoc.ModelUnitSystem = UnitSystem.Millimeters;
            try
            {
                var point = new AC_Point(new Base.AC_Point { Point = new Base.AC_Point3D(1, 2, 3) });
                GH_Point target = null;
                Assert.True(point.CastTo(ref target));
                // With the document in millimetres, the model point (1, 2, 3) comes out as (1000,
                // 2000, 3000), a factor of 1000 on each axis.
                Assert.Equal(new Point3d(1000, 2000, 3000), target.Value);
            }
            finally
            {
                // Restoring meters in finally keeps the unit change from leaking into later tests
                // even when an assertion fails.
                RhinoDoc.ActiveDoc.ModelUnitSystem = UnitSystem.Meters;
            }
        }

        [Fact]
        public void FavoriteOfATypeWithNoIconOfItsOwnIsMeasuredAndDrawnByItsName()
        {
            Host.StartUiThread();
            var favorite = JsonConvert.DeserializeObject<Model.Common.Favorite>("{\"Name\": \"Railing 1100\", \"Type\": 51}");
            var capsule = new ModelVisualization.FavoriteParameterCapsuleVisualizer(favorite);
            using var bitmap = new Bitmap(300, 40);
            using var graphics = Graphics.FromImage(bitmap);
            // No assertion follows, so the test fails only if measuring Bounds or rendering
            // throws.
            capsule.RenderToCapsule(Rectangle.Ceiling(capsule.Bounds), graphics);
        }
    }
}
