/*
 * ARCHICAD point parameter that lets a user pick points in ARCHICAD from its context menu and
 * keeps the points it carries in step with ARCHICAD after each solution. The menu handlers clear
 * persistent data, run AC_GetPoints through the AC_CommandProcessor singleton and append the
 * returned points, which expires the solution. When volatile data is collected and the connection
 * is enabled, the points are sent back with AC_UpdatePoints. The returned list replaces both
 * volatile and persistent data, and recipients and previews are expired so downstream components
 * recompute. Points are previewed as wires, bake-aware items are baked, and the parameter can
 * report whether it references a given element id.
 */
using ArchiCAD.Base;
using ArchiCAD.Commands;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.GUI;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Rhino.Display;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ArchiCAD.PersistentParams
{
    using ParamType = Types.AC_Point;

    public sealed class AC_Point : AC_PersistentParam<ArchiCAD.Types.AC_Point>, IGH_PreviewObject, IGH_BakeAwareObject, IReferenceable
    {
        protected override System.Drawing.Bitmap Icon => ImageResources.ACPoint;

        /// <summary>
        /// Unlike the draw methods, this box is built from persistent rather than volatile data. It
        /// starts Empty and each union grows it, so null items are skipped and a parameter with no
        /// points returns Empty.
        /// </summary>
        public Rhino.Geometry.BoundingBox ClippingBox 
        {
            get
            {
                Rhino.Geometry.BoundingBox bb = Rhino.Geometry.BoundingBox.Empty;

                foreach (var branch in PersistentData.Branches)
                {
                    foreach (var goo in branch)
                    {
                        if (goo == null)
                            continue;
                        ParamType val = (ParamType)goo;
                        bb.Union(AC_Utility.Geometry.ConvertToGh(val.Value.Point));
                    }
                }

                return bb;
            }
        }

        public override Guid ComponentGuid => new Guid("{3088C7B9-1C82-4316-8932-956879807557}");

        public override GH_Exposure Exposure => GH_Exposure.primary;

        private bool mHidden = false;
        public bool Hidden { get => mHidden; set => mHidden = value;  }

        public bool IsBakeCapable => true;

        public bool IsPreviewCapable => true;

        public AC_Point() : base(Resources.Resources.PointParamType_ToString_Point,
                                      Resources.Resources.PointParameter_PointParameter_Pt,
                                      Resources.Resources.PointParameter_PointParameter_Contains_a_collection_of_three_dimensional_ARCHICAD_point_coordinates_,
                                      Resources.Resources.AC_ARCHICAD,
                                      Resources.Resources.AC_Parameters)
        { }

        /// <summary>
        /// async void because it runs as a menu event handler. Persistent data is cleared before
        /// the await, so if the command yields nothing usable the parameter stays empty.
        /// </summary>
        private async void PromptPluralHandler(object sender, EventArgs args)
        {
            PersistentData.Clear();
            // The flag is false here and true in the singular handler. The as-cast gives null for
            // any result that is not a List of Base.AC_Point, which skips the append.
            var points = await AC_CommandProcessor.Instance.ExecuteCommand(new AC_GetPoints(false, InstanceGuid)) as List<Base.AC_Point>;

            if (points != null)
            {
                AddPersistentData(points);
            }
        }

        private async void PromptSingularHandler(object sender, EventArgs args)
        {
            PersistentData.Clear();

            var points = await AC_CommandProcessor.Instance.ExecuteCommand(new AC_GetPoints(true, InstanceGuid)) as List<Base.AC_Point>;

            if (points != null)
            {
                AddPersistentData(points);
            }
        }

        /// <summary>
        /// Replaces both data sets with the given points. The volatile structure is rebuilt first
        /// and persistent data is then copied from it, so both hold the same items; an empty list
        /// leaves both empty.
        /// </summary>
        private void SyncData(List<Base.AC_Point> data)
        {
            VolatileData.Clear();

            if (data.Count > 0)
            {
                ((GH_Structure<ParamType>)VolatileData).AppendRange(data.Select(p => new ParamType(p)));
            }

            PersistentData.Clear();

            if (!VolatileData.IsEmpty)
            {
                PersistentData.AppendRange((GH_Structure<ParamType>)VolatileData);
            }
        }

        protected override string HtmlHelp_Source()
        {
            var formatter = new GH_HtmlFormatter(this)
            {
                Title = Resources.Resources.PointParameter_HtmlHelp_Source_ARCHICAD_Point_parameter,
                Description = Resources.Resources.PointParameter_HtmlHelp_Source_Represents_a_collection_of_three_dimensional_ARCHICAD_point_coordinates_
            };

            formatter.AddRemark(Resources.Resources.PointParameter_HtmlHelp_Source_ARCHICAD_Point_parameter_stores_3D_coordinate_data__It_is_compatible_with_data_stored_in_Grasshopper_s_Point_parameter_type__This_means_you_can_feed_ARCHICAD_Point_data_into_components_that_accept_Grasshopper_Point_geometry_);
            formatter.AddRemark(Resources.Resources.PointParameter_HtmlHelp_Source_);
            formatter.AddRemark(Resources.Resources.PointParameter_HtmlHelp_Source_When_referencing_a_point_of_a_2D_Viewpoint_of_ARCHICAD__Floor_plan__Section__Eelvation__Interior_Elevation__Detail__etc______you_only_define_the_X_and_Y_coordinates__The_Z_coordinate_will_be_zero__so_the_resulting_point_will_be_in_the_xy_plane_in_Grasshopper_);
            formatter.AddRemark(Resources.Resources.PointParameter_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_);

            return formatter.HtmlFormat();
        }

        protected override void Menu_AppendManageCollection(ToolStripDropDown menu)
        { }

        /// <summary>
        /// Replaces the base multi-value menu entry with one that runs PromptPluralHandler instead
        /// of Grasshopper's own prompt.
        /// </summary>
        protected override ToolStripMenuItem Menu_CustomMultiValueItem()
        {
            return new ToolStripMenuItem(Resources.Resources.PointParameter_Menu_CustomMultiValueItem_Set_Multiple_Points_in_ARCHICAD,
                null,
                new EventHandler(PromptPluralHandler));
        }

        protected override ToolStripMenuItem Menu_CustomSingleValueItem()
        {
            return new ToolStripMenuItem(Resources.Resources.PointParameter_Menu_CustomSingleValueItem_Set_one_Point_in_ARCHICAD,
                null,
                new EventHandler(PromptSingularHandler));
        }

        /// <summary>
        /// Returns accept straight away without changing values; picking in ARCHICAD goes through
        /// the custom menu items instead.
        /// </summary>
        protected override GH_GetterResult Prompt_Plural(ref List<ParamType> values) => GH_GetterResult.accept;

        protected override GH_GetterResult Prompt_Singular(ref ParamType value) => GH_GetterResult.accept;

        /// <summary>
        /// The base messages and event run first and synchronously. The method then awaits the
        /// update command and resumes later, so SyncData and the expirations happen only after the
        /// update result arrives.
        /// </summary>
        protected override async void OnVolatileDataCollected()
        {
            base.OnVolatileDataCollected();

            // Nothing is sent while the connection is disabled or there is no data, so volatile
            // data stays as collected.
            if (VolatileData.IsEmpty || IsConnectionEnabled == false)
                return;

            var points = VolatileData.AllData(true).OfType<ParamType>().Select(point => point.Value).ToList();

            if (points.Count > 0)
            {
                // Direct cast: a null result passes through to the check below, while a result of
                // any other type throws.
                var result = (List<Base.AC_Point>)await AC_CommandProcessor.Instance.ExecuteCommand(new AC_UpdatePoints(points));

                if (result != null)
                {
                    SyncData(result);

                    foreach (var recipient in Recipients)
                    {
                        // Each recipient is expired through AC_Utility.Invoke rather than
                        // directly, after SyncData has stored the updated points.
                        AC_Utility.Invoke(new Action(() => {
                            recipient.ExpireSolution(true);
                        }));
                    }

                    ExpirePreview(true);
                    OnDisplayExpired(true);
                }
            }
        }

        /// <summary>
        /// Appends to whatever persistent data already exists; the menu handlers clear it first, so
        /// a pick replaces the previous points. Expiring afterwards recomputes with the new data
        /// and refreshes the preview.
        /// </summary>
        public void AddPersistentData(List<Base.AC_Point> data)
        {
            foreach (var point in data)
            {
                PersistentData.Append(new ParamType(point));
            }

            ExpireSolution(true);
            ExpirePreview(true);
        }

        public void BakeGeometry(Rhino.RhinoDoc doc, List<Guid> objIds)
        {
            BakeGeometry(doc, null, objIds);
        }

        public void BakeGeometry(Rhino.RhinoDoc doc, Rhino.DocObjects.ObjectAttributes att, List<Guid> objIds)
        {
            if (att == null)
                att = doc.CreateDefaultAttributes();

            var cache = VolatileData.AllData(true).OfType<IGH_BakeAwareData>().ToList();

            for (int i = 0; i < cache.Count; i++)
            {
                var bakeAwareData = cache.ElementAt(i);

                Guid bakedGuid;

                if (bakeAwareData.BakeGeometry(doc, att, out bakedGuid))
                {
                    objIds.Add(bakedGuid);
                }
            }
        }

        /// <summary>
        /// Nothing is drawn in the shaded pass; points appear only through DrawViewportWires.
        /// </summary>
        public void DrawViewportMeshes(IGH_PreviewArgs args)
        {
        }

        public void DrawViewportWires(IGH_PreviewArgs args)
        {
            if (this.VolatileData.IsEmpty || this.Locked)
                return;
            var cache = this.VolatileData.AllData(true).OfType<IGH_PreviewData>().ToList();

            for (int i = 0; i < cache.Count; i++)
            {
                var geom = cache.ElementAt(i);
                geom.DrawViewportWires(new GH_PreviewWireArgs(args.Viewport, args.Display,
                    Attributes.GetTopLevel.Selected == true ? args.WireColour_Selected : args.WireColour, args.DefaultCurveThickness));
            }
        }

        public bool ContainsReference(Guid id)
        {
            // Null items are skipped, and an empty parameter returns false. Guid.Parse throws if
            // any ACElemGuid it reaches is null or is not a GUID string.
            return m_data.Any(data => data != null && Guid.Parse(data.Value.ACElemGuid) == id);
        }
    }
}
