using System.Linq;
using System.Threading.Tasks;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Types;
using GH_IO.Serialization;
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
            Assert.Equal((layer.Id, layer.Name), (value.Id, value.Get.Name));
            AC_ConnectionManager.Instance.BreakConnection();
        }
    }
}
