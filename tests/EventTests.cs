using System;
using System.Linq;
using System.Threading.Tasks;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Newtonsoft.Json.Linq;
using Rhino.Geometry;
using Xunit;
using Create = ArchiCAD.Components;

namespace ArchiCAD.Tests
{
    // Events the plug-in takes from the application (GetChanges, polled every half second once connected).
    public class EventTests
    {
        [Fact]
        public async Task AWallChangedInTheApplicationIsMadeAgainByItsComponentAndALockNoticeLocksIt()
        {
            using var server = await Host.Connect();
            var line = new Line(new Point3d(0, 0, 0), new Point3d(5, 2, 0));
            var component = new Create.AC_Wall();
            ((Param_Curve)component.Params.Input[1]).PersistentData.Append(new GH_Curve(new LineCurve(line)));
            var document = Host.OpenDocument(component);

            // The wall the component holds once the model gave it its guid, and that wall as the model holds it.
            Guid Made() => component.Params.Output[0].VolatileData.AllData(true).OfType<Types.AC_Wall>().SingleOrDefault()?.Guid ?? Guid.Empty;
            JObject InModel() => server.GetElements().SingleOrDefault(e => (Guid)e["Guid"] == Made());
            Assert.True(Host.WaitFor(() => InModel() != null));

            // A user moves the wall's end in the application; the component recomputes and its wall runs along its line again.
            JObject moved = Host.OnUiThread(InModel);
            moved["EndPoint"] = new JObject { ["X"] = 9.0, ["Y"] = 9.0, ["Z"] = 0.0 };
            server.ChangeElement((Guid)moved["Guid"], moved);
            Assert.True(Host.WaitFor(() => InModel() is JObject wall && ((double)wall["EndPoint"]["X"], (double)wall["EndPoint"]["Y"]) == (line.To.X, line.To.Y)));

            // A lock notice (ElementLockChanged) locks the elements the definition made.
            server.Enqueue(new JObject { ["Type"] = (int)Events.AC_Event_Type.ElementLockChanged, ["Lock"] = true });
            Assert.True(Host.WaitFor(() => { lock (server.Model) return (bool?)server.Model["locked"][Made().ToString()] == true; }));
            Host.CloseDocumentAndDisconnect(document);
        }
    }
}
