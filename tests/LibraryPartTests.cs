using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ArchiCAD.Base;
using ArchiCAD.Components;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Newtonsoft.Json.Linq;
using Rhino.Geometry;
using Xunit;
using Create = ArchiCAD.Components;

namespace ArchiCAD.Tests
{
    public class LibraryPartTests
    {
        static IEnumerable<(string, double)> Parameters(JToken part) => part["Parameters"].Select(p => ((string)p["Name"], (double)p["Value"]));

        [Fact]
        public async Task PartsAndParametersComeFromTheModelAndAnObjectCarriesItsPartIntoIt()
        {
            using var server = await Host.Connect();
            JToken table;
            lock (server.Model)
                table = server.Model["libParts"].Single(p => (int)p["TypeID"] == (int)AC_Elem_Type.Object).DeepClone();

            // What the library part selector asks for: the parts of a type, and the parameters of the part chosen.
            var part = (await AC_LibPartManager.Instance.GetLibPartsAsync((int)AC_Elem_Type.Object)).Single();
            var parameters = await AC_LibPartManager.Instance.GetLibPartParamsAsync(part);
            Assert.Equal(((string)table["FullName"], (string)table["OwnID"]), (part.FullName, part.OwnId));
            Assert.Equal(Parameters(table), parameters.Select(p => (p.Name, Convert.ToDouble(p.Value))));

            // Object settings switched to use an existing part (the objects' default one) give it to an object placed with them.
            var settings = new AC_Object_Settings();
            var placed = new Create.AC_Object();
            ((Param_Point)placed.Params.Input[1]).PersistentData.Append(new GH_Point(new Point3d(3, 1, 0)));
            var document = Host.OpenDocument(settings, placed);
            placed.Params.Input[2].AddSource(settings.Params.Output[0]);
            Host.Click(settings, "AC_Object_Settings_Comp_ContextMenu_UseExisting");

            JToken Carried() => server.GetElements().Select(e => e["LibPart"]).FirstOrDefault(p => p is JObject);
            Assert.True(Host.WaitFor(() => Carried() != null));
            Assert.Equal((string)table["OwnID"], (string)Carried()["OwnID"]);
            Assert.Equal(Parameters(table), Parameters(Carried()));
            // Deleted, the settings stop validating their part on every later connection (which solves their document again).
            Host.OnUiThread(() => document.RemoveObject(settings, false));
            Host.CloseDocumentAndDisconnect(document);
        }
    }
}
