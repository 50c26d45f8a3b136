using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ArchiCAD.Base;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using Xunit;
using Create = ArchiCAD.Components;

namespace ArchiCAD.Tests
{
    // Each test places a create component with real input in the canvas document, solves it, and finds the element
    // that its output parameter sent at the end of the solution (CreateElements, after 600 ms) in the server's model.
    public class CreateComponentTests
    {
        [Fact]
        public async Task WallFromALine()
        {
            using var server = await Host.Connect();
            var line = new Line(new Point3d(0, 0, 0), new Point3d(5, 2, 0));
            var wall = Assert.IsType<AC_Wall>(Assert.Single(Solve(server, 1, Host.Input(new Create.AC_Wall(), 1, new GH_Curve(new LineCurve(line))))));
            Assert.Equal((line.From, line.To), (wall.Curve.PointAtStart, wall.Curve.PointAtEnd));
        }

        [Fact]
        public async Task SlabFromAClosedPolyline()
        {
            using var server = await Host.Connect();
            var outline = new[] { new Point3d(0, 0, 0), new Point3d(4, 0, 0), new Point3d(4, 3, 0), new Point3d(0, 0, 0) };
            var slab = Assert.IsType<AC_Slab>(Assert.Single(Solve(server, 1, Host.Input(new Create.AC_Slab(), 1, (IGH_GeometricGoo)new GH_Curve(new PolylineCurve(outline))))));
            Assert.Equal(outline.Take(3), ((PolyCurve)slab.Curve.ContourCurve).Explode().Select(c => c.PointAtStart));
        }

        [Fact]
        public async Task ColumnAndObjectFromAPoint()
        {
            using var server = await Host.Connect();
            var elements = Solve(server, 2, Host.Input(new Create.AC_Column(), 1, new GH_Point(new Point3d(1, 2, 0))), Host.Input(new Create.AC_Object(), 1, new GH_Point(new Point3d(3, 1, 0))));
            Assert.Equal(new Point3d(1, 2, 0), elements.OfType<AC_Column>().Single().CenterPoint);
            Assert.Equal(new Point3d(3, 1, 0), elements.OfType<AC_Object>().Single().Position);
        }

        [Fact]
        public async Task DoorInAWallAtADistance()
        {
            using var server = await Host.Connect();
            var line = new Line(new Point3d(0, 0, 0), new Point3d(5, 0, 0));
            var wall = Host.Input(new Create.AC_Wall(), 1, new GH_Curve(new LineCurve(line)));
            var door = Host.Input(Host.Input(new Create.AC_Door_Distance(), 2, new GH_Number(2)), 3, new GH_Point(new Point3d(3, 2, 0)));
            door.Params.Input[1].AddSource(wall.Params.Output[0]);

            var elements = Solve(server, 2, wall, door);
            var created = elements.OfType<AC_Door>().Single();
            Assert.Equal(elements.OfType<AC_Wall>().Single().Guid, created.OwnerWall.Guid);
            Assert.Equal(new Point3d(2, 0, 0), created.InsertionPoint);
        }

        // The host opens a document with the components and solves it; what the server's model holds is read back once it
        // holds the expected number of elements.
        static List<IAC_Elem> Solve(ArchicadStandIn.StandInServer server, int expected, params IGH_DocumentObject[] objects)
        {
            var document = Host.OpenDocument(objects);
            try
            {
                Host.WaitFor(() => server.GetElements().Count >= expected);
                return server.GetElements().Select(e => AC_Utility.Object.Deserialize_Remoting<IAC_Elem>(e.ToString())).ToList();
            }
            finally
            {
                Host.CloseDocumentAndDisconnect(document);
            }
        }

        // A component that solves again within the 600 ms before its batch is sent replaces its request; the caller of
        // the first request gets an answer too, and does not wait for ever.
        [Fact]
        public async Task AReplacedRequestIsAnswered()
        {
            using var server = await Host.Connect();
            var cache = new AC_CommandCache<Types.IAC_Elem, Commands.AC_CreateElements>(100);
            Types.IAC_Elem Wall(double x) => new Types.AC_Wall(new AC_Wall(AC_Line.ConvertToAc(new Line(new Point3d(0, 0, 0), new Point3d(x, 0, 0)))));
            var owner = System.Guid.NewGuid();
            var first = cache.CacheElements(owner, new[] { Wall(5) });
            var second = cache.CacheElements(owner, new[] { Wall(6) });
            Assert.True(await second);
            Assert.Same(first, await Task.WhenAny(first, Task.Delay(5000)));
            Assert.True(await first);
            AC_ConnectionManager.Instance.BreakConnection();
        }
    }
}
