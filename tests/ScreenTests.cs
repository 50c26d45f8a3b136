using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ArchiCAD.Dialogs;
using ArchiCAD.UI;
using Grasshopper;
using Xunit;

namespace ArchiCAD.Tests
{
    public class ScreenTests
    {
        /// <summary>
        /// A static constructor runs once, before the class is first used, so the UI host is up
        /// before any test posts work to the editor.
        /// </summary>
        static ScreenTests()
        {
            Host.StartUiThread();
        }

        /// <summary>
        /// Expected captions come from the plugin's own resources, so these assertions follow the
        /// resource file rather than hard-coded text.
        /// </summary>
        static string Text(string key) =>
            new System.Resources.ResourceManager("ArchiCAD.Resources.Resources", typeof(AC_Connection).Assembly).GetString(key);

        static T OnEditorThread<T>(Func<Task<T>> work)
        {
            var done = new TaskCompletionSource<T>();
            // The async lambda runs as an async void Action, so the try/catch is what carries a
            // failure back; without it the exception would not reach this method and the test
            // would only see the timeout.
            Instances.DocumentEditor.BeginInvoke((Action)(async () =>
            {
                try { done.SetResult(await work()); }
                catch (Exception e) { done.SetException(e); }
            }));
            Assert.True(done.Task.Wait(TimeSpan.FromSeconds(60)), "the editor thread did not finish");
            // Result rethrows a captured exception wrapped in an AggregateException.
            return done.Task.Result;
        }

        [Fact]
        public void PaletteOpensFromTheMenuAndConnectsWithItsButton()
        {
            using var server = StandIn.Start();
            var (label, button) = OnEditorThread(async () =>
            {
                AC_ConnectionManager.Instance.Port = server.Port;
                var acMenu = (ToolStripMenuItem)Instances.DocumentEditor.MainMenuStrip.Items["mnuAC"];
                acMenu.DropDownItems["mnuACPalette"].PerformClick();
                AC_Connection palette = Application.OpenForms.OfType<AC_Connection>().Single();
                try
                {
                    Assert.True(palette.Visible);
                    ((Button)palette.Controls["mStartConnection"]).PerformClick();
                    // Polls at most 200 times, 50 ms apart, which is about 10 seconds; awaiting
                    // Task.Delay hands the editor thread back between checks.
                    for (int i = 0; i < 200 && !AC_ConnectionManager.Instance.IsConnected; i++)
                        await Task.Delay(50);
                    return (palette.Controls["mConnectionLabel"].Text, palette.Controls["mStartConnection"].Text);
                }
                finally
                {
                    AC_ConnectionManager.Instance.BreakConnection();
                    palette.Close();
                }
            });
            Assert.Equal(Text("AC_ConnectionPalette_Connected"), label);
            Assert.Equal(Text("AC_ConnectionPalette_BreakConnection"), button);
        }

        [Fact]
        public void ClassificationPickerShowsTheStandInItemsAndReturnsTheChosenOne()
        {
            using var server = StandIn.Start();
            var (names, result, chosen) = OnEditorThread(async () =>
            {
                AC_ConnectionManager.Instance.Port = server.Port;
                Assert.True(await AC_ConnectionManager.Instance.StartConnection());
                try
                {
                    var provider = Environment.Environment.Project.PropertyProvider;
                    var picker = new ClassificationItemSelector(provider, provider.GetClassificationSystems().Single(), null);
                    // The dialog task is taken before a node is selected and is awaited only after
                    // the Select button has been clicked.
                    Task<SelectorResult> shown = picker.ShowAsync();
                    var tree = (TreeView)picker.Controls.Find("mTreeView", true).Single();
                    // Flattens two levels only: each root is followed by its direct children, so a
                    // root EL with Wall and Column, then a root SP, gives the four names checked
                    // below.
                    var nodes = tree.Nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(n.Nodes.Cast<TreeNode>())).ToList();
                    tree.SelectedNode = nodes.Single(n => n.Text == "EL-W Wall");
                    ((Button)picker.Controls.Find("mSelectButton", true).Single()).PerformClick();
                    return (nodes.Select(n => n.Text).ToArray(), await shown, picker.Selected.DataValue.Name);
                }
                finally
                {
                    AC_ConnectionManager.Instance.BreakConnection();
                }
            });
            Assert.Equal(new[] { "EL Elements", "EL-W Wall", "EL-C Column", "SP Spaces" }, names);
            Assert.Equal((SelectorResult.Ok, "Wall"), (result, chosen));
        }
    }
}
