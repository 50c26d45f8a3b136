using System.Threading.Tasks;
using System.Windows.Forms;
using Grasshopper;
using Grasshopper.Kernel;
using Xunit;

namespace ArchiCAD.Tests
{
    public class StartTests
    {
        [Fact]
        public async Task PriorityLoadAddsTheMenuOnCanvasCreationAndConnects()
        {
            Host.StartUiThread();
            Assert.Equal(GH_LoadingInstruction.Proceed, Host.LoadResult);

            var menu = Instances.DocumentEditor.MainMenuStrip.Items;
            var acMenu = (ToolStripMenuItem)menu["mnuAC"];
            // AC must sit directly before Help: with Help at index 6, AC is expected at 5.
            Assert.Equal(menu.IndexOf(menu["mnuHelp"]) - 1, menu.IndexOf(acMenu));
            Assert.NotNull(acMenu.DropDownItems["mnuACPalette"]);

            using (var server = await Host.Connect())
            {
                Assert.True(AC_ConnectionManager.Instance.IsConnected);
                AC_ConnectionManager.Instance.BreakConnection();
            }
        }

        [Fact]
        public void InfoGivesDescriptionAndIcon()
        {
            var info = new PelbeRenInfo();
            Assert.False(string.IsNullOrEmpty(info.Description));
            Assert.NotNull(info.Icon);
        }
    }
}
