using System.Threading;
using System.Threading.Tasks;
using ArchiCAD.Model;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Model.Viewpoints;
using Xunit;
using Project = ArchiCAD.Environment.Environment;

namespace ArchiCAD.Tests
{
    public class ConnectionTests
    {
        [Fact]
        public async Task StartConnectionLoadsTheProjectAndAStoppedServerDisconnects()
        {
            Host.StartUiThread();
            using (var server = StandIn.Start())
            {
                var manager = AC_ConnectionManager.Instance;
                manager.Port = server.Port;
                var connected = new TaskCompletionSource<bool>();
                var disconnected = new TaskCompletionSource<bool>();
                // One handler serves both outcomes: IsConnected picks which completion source to
                // finish. TrySetResult ignores any repeat of the same event instead of throwing.
                manager.ConnectionChangedEvent += (sender, args) => (args.IsConnected ? connected : disconnected).TrySetResult(true);

                Assert.True(await manager.StartConnection());
                // WhenAny returns whichever task ends first, so the test fails after 5 s instead
                // of hanging when no connection event comes.
                Assert.True(await Task.WhenAny(connected.Task, Task.Delay(5000)) == connected.Task);
                Assert.NotEmpty(Project.Project.AttributeProvider.GetAttributes<Layer>());
                Assert.NotEmpty(Project.Project.ViewpointProvider.GetViewpoints<Story>());
                Assert.NotEmpty(Project.Project.PropertyProvider.GetPropertyDefinitions());

                server.Stop();
                // The disconnect gets 10 s, twice the connect wait, before the test fails.
                Assert.True(await Task.WhenAny(disconnected.Task, Task.Delay(10000)) == disconnected.Task);
                Assert.False(manager.IsConnected);
            }
        }
    }
}
