using System.Linq;
using System.Threading.Tasks;
using ArchiCAD.Model.Database;
using ArchiCAD.Model.Viewpoints;
using Grasshopper.Kernel;
using Xunit;
using Project = ArchiCAD.Environment.Environment;

namespace ArchiCAD.Tests
{
    public class ProjectContextTests
    {
        [Fact]
        public async Task StoriesAndAViewpointOfTheModelReachTheirParametersAndAStoryMissingFromItGivesAnError()
        {
            using var server = await Host.Connect();
            var provider = Project.Project.ViewpointProvider;

            // What the story and viewpoint pickers hand the parameters: stories and a viewpoint of the connected project.
            var stories = new Parameters.StoryItem();
            stories.StoryData.AddRange(provider.GetViewpoints<Story>().Where(s => s.FloorNumber >= 0).Select(s => new Ref<Story>(s)));
            var viewpoint = new Parameters.Viewpoint { ViewpointData = new Ref<GeneralViewpoint>(provider.GetViewpoints<Section>().Single()) };
            var document = Host.OpenDocument(stories, viewpoint);
            Assert.Equal(new[] { "0. Ground Floor", "1. First Floor" }, stories.VolatileData.AllData(true).Select(g => g.ToString()).OrderBy(n => n));
            Assert.Equal("S-01 Section A", viewpoint.VolatileData.AllData(true).Single().ToString());

            // Connected to another project, which has none of those stories, the plug-in solves the definition again.
            AC_ConnectionManager.Instance.BreakConnection();
            using var other = await Host.Connect();
            Assert.Equal(new[] { "Selected stories are missing from the connected ARCHICAD project." }, stories.RuntimeMessages(GH_RuntimeMessageLevel.Error));
            Host.CloseDocumentAndDisconnect(document);
        }
    }
}
