using System.Linq;
using Grasshopper;
using Grasshopper.Kernel;
using Xunit;

namespace ArchiCAD.Tests
{
    public class LibraryTests
    {
        // The host makes one sample of every component and parameter of the plug-in for its catalogue: each one it
        // shows must give its name, nickname, description and icon, and every one has a GUID of its own.
        [Fact]
        public void EveryObjectGivesItsTextsAndIconUnderItsOwnGuid()
        {
            Host.StartUiThread();
            var proxies = Instances.ComponentServer.FindObjects(new PelbeRenInfo().Id).ToList();
            Assert.NotEmpty(proxies);
            Assert.All(proxies.Where(p => p.Exposure != GH_Exposure.hidden), p =>
            {
                Assert.False(string.IsNullOrEmpty(p.Desc.Name), p.Type.FullName);
                Assert.False(string.IsNullOrEmpty(p.Desc.NickName), p.Type.FullName);
                Assert.False(string.IsNullOrEmpty(p.Desc.Description), p.Type.FullName);
                Assert.NotNull(p.Icon);
            });
            Assert.Empty(proxies.GroupBy(p => p.Guid).Where(g => g.Count() > 1).Select(g => string.Join(", ", g.Select(p => p.Type.Name))));
        }
    }
}
