/*
 * Canvas attributes for the story parameter. They choose a capsule visualizer from the owner's
 * StoryData and the connection state, and open a story picker. A confirmed selection replaces
 * StoryData and recomputes the solution.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using ArchiCAD.Environment;
using ArchiCAD.UI;
using ArchiCAD.Parameters;
using ArchiCAD.ModelVisualization;
using ArchiCAD.Model.Viewpoints;
using Attributes = ArchiCAD.Parameters.Attributes.RenderingAttributes;
using GH_IO.Serialization;

namespace ArchiCAD.Parameters.RenderingAttributes {

    public sealed class StoryItemRenderer : GeneralParameterRenderer<StoryItem> {
        public static Bitmap Icon { get; } = Resources.ImageResources.Input_Param_StoryPlane_Icon;


        public StoryItemRenderer(StoryItem owner) : base(owner, Icon) { }

        protected override IParameterCapsuleVisualizer CreateVisualizer() {
            // The checks run in order: an empty list shows the empty capsule even when
            // disconnected, and only a non-empty list needs a connection.
            if (Owner.StoryData.Count == 0) {
                return new EmptyParameterCapsuleVisualizer();
            }
            if (!AC_ConnectionManager.Instance.IsConnected) {
                return new NotConnectedCapsuleVisualizer();
            }

            // Null entries and unavailable stories are dropped. For example, with three entries
            // where one is null and one is unavailable, the capsule shows the one remaining story.
            // The query is deferred, so Any and the visualizer each enumerate it.
            IEnumerable<Story> actual = Owner.StoryData.Where(s => s?.IsAvailable ?? false).Select(s => s.Get);
            if (actual.Any() == false) {
                return new MissingParameterCapsuleVisualizer();
            }

            return new StoryItemParameterCapsuleVisualizer(actual);
        }
        protected override async Task ShowPicker() {
            IViewpointProvider viewpointProvider = Environment.Environment.Project.ViewpointProvider;

            IEnumerable<Story> actual = Owner.StoryData.Where(s => s?.IsAvailable ?? false).Select(s => s.Get);

            var selector = new StoryPicker(viewpointProvider, actual);
            if (await selector.ShowAsync() != ModalResult.Cancel) {
                // On any result other than Cancel, the list is cleared and refilled from the
                // picker, so unavailable entries that were filtered out above are not kept.
                Owner.StoryData.Clear();
                foreach (var selected in selector.SelectedStories) {
                    Owner.StoryData.Add(selected);
                }

                Owner.ExpireSolution(true);
            }
        }
    }

}
