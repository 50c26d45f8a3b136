/*
 * Wraps an ARCHICAD point record (PointInfoManaged) as Grasshopper data and exposes it through a
 * persistent parameter that can preview, bake and save it. PointParamType holds one record. It
 * casts the record to a GH_Point through UnitConverter.ConvertFromAC2GrassHopper, and it writes
 * and reads the coordinates and element fields under a version tag, so older saved layouts can
 * still be restored. PointParameter keeps these wrappers as persistent data. Its menu items send
 * commands to PelbeRenManager rather than opening Grasshopper prompts. ClippingBox, both draw
 * methods and both bake overloads walk every branch of that data, skip null items and convert each
 * point the same way.
 */
using System;
using System.Collections.Generic;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Special;
using System.Drawing;
using System.Windows.Forms;
using GrassHopperConnection;
using Grasshopper.Kernel.Parameters;
using GH_IO.Serialization;
using Grasshopper.GUI.Canvas;
using Grasshopper.GUI;
using System.Linq;
using Rhino.Geometry;
using Grasshopper;

namespace PelbeRen
{
    /// <summary>
    /// Holds one PointInfoManaged as Value. Value can be null: the default constructor leaves it
    /// unset, and Read leaves it unset when no record is stored.
    /// </summary>
    public sealed class PointParamType : GH_Goo<PointInfoManaged>
    {
        public PointParamType()
        {
            this.Value = null;
        }

        public PointParamType(PointInfoManaged elem)
        {
            this.Value = elem;
        }

        public PointParamType(PointParamType source)
        {
            this.Value = source.Value;
        }

        /// <summary>
        /// Builds a new wrapper around the current Value; the copy constructor is not used here.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new PointParamType(this.Value);
        }

        public override string ToString()
        {
            // ToString, TypeDescription and TypeName all return this same resource string.
            return Resources.Resources.PointParamType_ToString_Point;
        }

        public override string TypeDescription
        {
            get { return Resources.Resources.PointParamType_ToString_Point; }
        }

        public override string TypeName
        {
            get { return Resources.Resources.PointParamType_ToString_Point; }
        }

        public override bool CastTo<Q>(ref Q target)
        {

            // When the requested type can hold a PointParameter, the target receives a newly
            // constructed PointParameter; this wrapper's Value is not passed to it.
            if (typeof(Q).IsAssignableFrom(typeof(PointParameter)))
            {
                object ptr = new PointParameter();
                target = (Q)ptr;
                return true;
            }
            else if (typeof(Q).IsAssignableFrom(typeof(GH_Point)))
            {
                // The coordinates go through UnitConverter.ConvertFromAC2GrassHopper, like preview,
                // clipping box and bake.
                object ptr = new GH_Point(UnitConverter.ConvertFromAC2GrassHopper(this.Value));
                target = (Q)ptr;
                return true;
            }
            // Any other target type fails the cast. CastFrom also returns false for every source,
            // so this type never converts incoming Grasshopper data into a record.
            return false;
        }

        public override bool CastFrom(object source)
        {
            return false;
        }

        public override bool IsValid
        {
            // Reports valid even when Value is null.
            get
            {
                return true;
            }

        }

        public override bool Write(GH_IWriter writer)
        {
            var elem = this.Value;
            // A null Value is written with version 1.2.0, an origin point and HasPointInfo false.
            // Read then takes the major-1, minor-2 path, sees the false flag and builds no record.
            if (elem == null)
            {
                writer.SetVersion("ArchiCADPointVersion", new GH_IO.Types.GH_Version(1, 2, 0));
                writer.SetPoint3D(Resources.Resources.PointParamType_ToString_Point, new GH_IO.Types.GH_Point3D(0, 0, 0));
                writer.SetBoolean("HasPointInfo", false);
                return base.Write(writer);
            }
            // GetPoint supplies the raw ARCHICAD coordinates, which are stored without unit
            // conversion.
            var point = this.Value.GetPoint();
            // The version tag comes from the record's own Version. Read only understands majors 1
            // and 2, so this value decides which branch restores the data. For example, a 2.x tag
            // makes Read take the major-2 branch and read all five fields without checking
            // HasPointInfo.
            writer.SetVersion("ArchiCADPointVersion", new GH_IO.Types.GH_Version(elem.Version.Major, elem.Version.Minor, elem.Version.Revision));

            var gh_Point = new GH_IO.Types.GH_Point3D(point.x, point.y, point.z);
            writer.SetPoint3D(Resources.Resources.PointParamType_ToString_Point, gh_Point);
            writer.SetBoolean("HasPointInfo", true);

            // These keys must match the ones Read looks up. A renamed key makes the reader fail
            // for that field.
            writer.SetInt32("NeigId", elem.GetNeigId());
            writer.SetString("ElemGuid", elem.GetElemGuid());
            writer.SetInt32("InIndex", elem.GetInIndex());

            writer.SetInt32("WindowTypeId", elem.GetWindowTypeId());
            writer.SetInt32("Flag", elem.GetFlag());

            return base.Write(writer);
        }

        public override bool Read(GH_IReader reader)
        {
            // Locals start at zero or empty, so fields that an older layout never wrote end up as
            // zero when the record is built.
            GH_IO.Types.GH_Point3D gh_Point = new GH_IO.Types.GH_Point3D();
            int neigId = 0;
            int inIndex = 0;
            int windowTypeId = 0;
            int flag = 0;
            string elemGuid = string.Empty;
            try
            {
                var archiCADPointVersion = reader.GetVersion("ArchiCADPointVersion");

                // Major-1 layouts split by minor version. From minor 2 on, a HasPointInfo flag
                // guards the fields. Minors 0 and 1 read the fields directly, and only minor 1
                // adds Flag.
                if (archiCADPointVersion.major == 1)
                {
                    gh_Point = reader.GetPoint3D(Resources.Resources.PointParamType_ToString_Point);

                    bool hasPointInfo = false;
                    if (archiCADPointVersion.minor >= 2)
                    {
                        // When the flag is false, none of the element fields are read and no
                        // record is built.
                        hasPointInfo = reader.GetBoolean("HasPointInfo");
                        if (hasPointInfo == true)
                        {
                            neigId = reader.GetInt32("NeigId");
                            elemGuid = reader.GetString("ElemGuid");
                            inIndex = reader.GetInt32("InIndex");
                            windowTypeId = reader.GetInt32("WindowTypeId");
                            flag = reader.GetInt32("Flag");
                        
                        // A record is built only when WindowTypeId is nonzero. With zero, Value is
                        // not assigned and stays as it was, which is null for a freshly created
                        // wrapper.
                        if (windowTypeId != 0)
                        {
                            var elem = new PointInfoManaged();
                            // The stored coordinates go back in unchanged. Conversion to
                            // Grasshopper units happens later, in CastTo, preview, clipping box
                            // and bake.
                            elem.SetPoint(new PointManaged(gh_Point.x, gh_Point.y, gh_Point.z));
                            elem.SetNeigId(neigId);
                            elem.SetElemGuid(elemGuid);
                            elem.SetInIndex(inIndex);
                            elem.SetWindowTypeId(windowTypeId);
                            elem.SetFlag(flag);

                            this.Value = elem;
                        }
                        }
                    }
                    else
                    {
                        // For example, a 1.0 tag reads these four fields, skips Flag and leaves
                        // flag at 0 in the record.
                        neigId = reader.GetInt32("NeigId");
                        elemGuid = reader.GetString("ElemGuid");
                        inIndex = reader.GetInt32("InIndex");
                        windowTypeId = reader.GetInt32("WindowTypeId");
                        if (archiCADPointVersion.minor >= 1)
                        {
                            flag = reader.GetInt32("Flag");
                        }
                        if (windowTypeId != 0)
                        {
                            var elem = new PointInfoManaged();
                            elem.SetPoint(new PointManaged(gh_Point.x, gh_Point.y, gh_Point.z));
                            elem.SetNeigId(neigId);
                            elem.SetElemGuid(elemGuid);
                            elem.SetInIndex(inIndex);
                            elem.SetWindowTypeId(windowTypeId);
                            elem.SetFlag(flag);

                            this.Value = elem;
                        }
                    }
                }
                else if (archiCADPointVersion.major == 2)
                {
                    // Major 2 reads all five fields with no HasPointInfo flag. A major other than
                    // 1 or 2 reads nothing and leaves Value untouched.
                    gh_Point = reader.GetPoint3D(Resources.Resources.PointParamType_ToString_Point);

                    neigId = reader.GetInt32("NeigId");
                    elemGuid = reader.GetString("ElemGuid");
                    inIndex = reader.GetInt32("InIndex");
                    windowTypeId = reader.GetInt32("WindowTypeId");
                    flag = reader.GetInt32("Flag");
                    if (windowTypeId != 0)
                    {
                        var elem = new PointInfoManaged();
                        elem.SetPoint(new PointManaged(gh_Point.x, gh_Point.y, gh_Point.z));
                        elem.SetNeigId(neigId);
                        elem.SetElemGuid(elemGuid);
                        elem.SetInIndex(inIndex);
                        elem.SetWindowTypeId(windowTypeId);
                        elem.SetFlag(flag);

                        this.Value = elem;
                    }
                }
            }
            catch (Exception e)
            {
                // Any read failure propagates to the caller, so base.Read runs only after the
                // fields above were read successfully.
                throw e;
            }
            return base.Read(reader);

        }

        private void DocumentPropertiesChanged(object sender, Rhino.DocumentEventArgs e)
        {
            
        }
    }

    /// <summary>
    /// Persistent parameter holding PointParamType items. It also takes part in viewport preview
    /// and baking through the two interfaces.
    /// </summary>
    public sealed class PointParameter : GH_PersistentParam<PointParamType>, IGH_PreviewObject, IGH_BakeAwareObject
    {
        /// <summary>
        /// Backs Hidden. The draw methods below do not check it themselves.
        /// </summary>
        bool m_hidden;
        public PointParameter()
            : base(Resources.Resources.PointParamType_ToString_Point, Resources.Resources.PointParameter_PointParameter_Pt, Resources.Resources.PointParameter_PointParameter_Contains_a_collection_of_three_dimensional_ARCHICAD_point_coordinates_, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters)
        {
            
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.primary; }
        }

        public override Guid ComponentGuid
        {
            // Fixed identifier that Grasshopper uses to recreate this parameter from saved
            // definitions. Changing it stops existing files from finding it.
            get { return new Guid("{3088C7B9-1C82-4316-8932-956879807557}"); }
        }

        protected override Bitmap Icon
        {
            get
            {
                return Resources.Resources.ACPoint;
            }
        }
        protected override string HtmlHelp_Source()
        {
            // Builds the help page entirely from resource strings. The empty-named resource is
            // added as a separate remark between the others.
            var scriptVariableHelp = new Grasshopper.GUI.HTML.GH_HtmlFormatter(this);

            scriptVariableHelp.Title = Resources.Resources.PointParameter_HtmlHelp_Source_ARCHICAD_Point_parameter;
            scriptVariableHelp.Description = Resources.Resources.PointParameter_HtmlHelp_Source_Represents_a_collection_of_three_dimensional_ARCHICAD_point_coordinates_;
            scriptVariableHelp.AddRemark(Resources.Resources.PointParameter_HtmlHelp_Source_ARCHICAD_Point_parameter_stores_3D_coordinate_data__It_is_compatible_with_data_stored_in_Grasshopper_s_Point_parameter_type__This_means_you_can_feed_ARCHICAD_Point_data_into_components_that_accept_Grasshopper_Point_geometry_);
            scriptVariableHelp.AddRemark(Resources.Resources.PointParameter_HtmlHelp_Source_);
            scriptVariableHelp.AddRemark(Resources.Resources.PointParameter_HtmlHelp_Source_When_referencing_a_point_of_a_2D_Viewpoint_of_ARCHICAD__Floor_plan__Section__Eelvation__Interior_Elevation__Detail__etc______you_only_define_the_X_and_Y_coordinates__The_Z_coordinate_will_be_zero__so_the_resulting_point_will_be_in_the_xy_plane_in_Grasshopper_);
            scriptVariableHelp.AddRemark(Resources.Resources.PointParameter_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_);
            return scriptVariableHelp.HtmlFormat();
        }

        protected override ToolStripMenuItem Menu_CustomSingleValueItem()
        {

            // Instead of opening Grasshopper's value prompt, the item sends a GetOneACPoint
            // command to PelbeRenManager, together with this parameter.
            var ptr = new ToolStripMenuItem(Resources.Resources.PointParameter_Menu_CustomSingleValueItem_Set_one_Point_in_ARCHICAD, null, new System.EventHandler(PromptSingularHandler));
            return ptr;
        }

        protected override System.Windows.Forms.ToolStripMenuItem Menu_CustomMultiValueItem()
        {
            // Same as the single-value item, but it sends GetMoreACPoint.
            var ptr = new ToolStripMenuItem(Resources.Resources.PointParameter_Menu_CustomMultiValueItem_Set_Multiple_Points_in_ARCHICAD, null, new System.EventHandler(PromptPluralHandler));
            return ptr;
        }

        private void PromptSingularHandler(System.Object sender, System.EventArgs e)
        {
            PelbeRenManager.Instance.ExecuteCommand(new PelbeRenCommand(PelbeRenCommandStr.GetOneACPoint, this));
        }

        private void PromptPluralHandler(System.Object sender, System.EventArgs e)
        {
            PelbeRenManager.Instance.ExecuteCommand(new PelbeRenCommand(PelbeRenCommandStr.GetMoreACPoint, this));
        }

        protected override GH_GetterResult Prompt_Plural(ref List<PointParamType> values)
        {
            // Both standard prompts cancel, so Grasshopper's built-in prompts never set values
            // here. Values arrive through other calls such as AddManagedElem.
            return GH_GetterResult.cancel;
        }

        protected override GH_GetterResult Prompt_Singular(ref PointParamType value)
        {
            return GH_GetterResult.cancel;
        }

        /// <summary>
        /// SetPersistentData replaces the whole persistent data with this single item, so a second
        /// call keeps only the latest record.
        /// </summary>
        public void AddManagedElem(PointInfoManaged elem)
        {
            PointParamType pPointParamType = new PointParamType(elem);
            this.SetPersistentData(pPointParamType);
        }

        public Rhino.Geometry.BoundingBox ClippingBox
        {
            get
            {
                // Starts from an empty box and unions each converted point. A parameter with no
                // items therefore reports BoundingBox.Empty.
                Rhino.Geometry.BoundingBox boundingBox = Rhino.Geometry.BoundingBox.Empty;
                foreach (var vPath in this.PersistentData.Branches)
                {
                    foreach (PointParamType pPointParamType in vPath)
                    {
                        if (pPointParamType != null)
                        {
                            boundingBox.Union(UnitConverter.ConvertFromAC2GrassHopper(pPointParamType.Value));
                        }
                    }
                }
                return boundingBox;
            }
        }

        public void DrawViewportMeshes(IGH_PreviewArgs args)
        {
            // The parameter counts as selected when it is among the selected enabled objects, and
            // that choice picks the selected or normal wire colour.
            List<IGH_DocumentObject> selectedObjects = GH_Document.FilterSelected(args.Document.EnabledObjects());
            bool selected = selectedObjects.Contains(this);

            System.Drawing.Color color = selected ? args.WireColour_Selected : args.WireColour;

            // Each non-null item is drawn as an X marker of size 1 at its converted position.
            // DrawViewportWires repeats exactly this drawing.
            foreach (var vPath in this.PersistentData.Branches)
            {
                foreach (PointParamType pPointParamType in vPath)
                {
                    if (pPointParamType != null)
                    {
                        args.Display.DrawPoint(UnitConverter.ConvertFromAC2GrassHopper(pPointParamType.Value), Rhino.Display.PointStyle.X, 1, color);
                    }
                }
            }
        }

        public void DrawViewportWires(IGH_PreviewArgs args)
        {
            // Uses the same selection test and colour choice as DrawViewportMeshes, so both passes
            // draw identical markers.
            List<IGH_DocumentObject> selectedObjects = GH_Document.FilterSelected(args.Document.EnabledObjects());
            bool selected = selectedObjects.Contains(this);


            System.Drawing.Color color = selected ? args.WireColour_Selected : args.WireColour;

            foreach (var vPath in this.PersistentData.Branches)
            {
                foreach (PointParamType pPointParamType in vPath)
                {
                    if (pPointParamType != null)
                    {
                        args.Display.DrawPoint(UnitConverter.ConvertFromAC2GrassHopper(pPointParamType.Value), Rhino.Display.PointStyle.X, 1, color);
                    }
                }
            }
        }

        public bool Hidden
        {
            get { return m_hidden; }
            set { m_hidden = value; }
        }

        public bool IsPreviewCapable
        {
            get { return true; }
        }

        public void BakeGeometry(Rhino.RhinoDoc doc, Rhino.DocObjects.ObjectAttributes att, List<Guid> obj_ids)
        {
            foreach (var vPath in this.PersistentData.Branches)
            {
                foreach (PointParamType pPointParamType in vPath)
                {
                    if (pPointParamType != null)
                    {
                        // Each non-null item becomes a Rhino point object with the given
                        // attributes. Its id is appended to obj_ids in branch order, one id per
                        // baked item.
                        obj_ids.Add(doc.Objects.AddPoint(UnitConverter.ConvertFromAC2GrassHopper(pPointParamType.Value), att));
                    }
                }
            }
        }

        /// <summary>
        /// Same output as the overload that takes attributes, with default attributes.
        /// </summary>
        public void BakeGeometry(Rhino.RhinoDoc doc, List<Guid> obj_ids)
        {
            foreach (var vPath in this.PersistentData.Branches)
            {
                foreach (PointParamType pPointParamType in vPath)
                {
                    if (pPointParamType != null)
                    {
                        // Adds each point without attributes, so the document's default attributes
                        // apply.
                        obj_ids.Add(doc.Objects.AddPoint(UnitConverter.ConvertFromAC2GrassHopper(pPointParamType.Value)));
                    }
                }
            }
        }

        public bool IsBakeCapable
        {
            get { return true; }
        }

        // Methods to update canvas after the ARCHICAD changes
        public void RedrawPreview()
        {
            // BeginInvoke queues the expiry onto the canvas's UI thread, so this method can be
            // called from other threads. It returns before the preview is actually expired.
            Instances.ActiveCanvas.BeginInvoke(new Action(() => ExpirePreview(true)));
        }

        public void RecomputeSolution()
        {
            // Queued the same way as RedrawPreview, but ExpireSolution(true) also triggers a new
            // solution rather than only a redraw.
            Instances.ActiveCanvas.BeginInvoke(new Action(() => ExpireSolution(true)));
        }

        // UI Menu params
        protected override void Menu_AppendManageCollection(ToolStripDropDown menu)
        {
        }

        public override bool Read(GH_IReader reader)
        {
            // Only delegates to the base class. The saving of each item's fields happens in
            // PointParamType.Read and Write, which the base persistent-data handling calls.
            bool result = base.Read(reader);
            return result;
        }


        public override bool Write(GH_IWriter writer)
        {
            bool result = base.Write(writer);
            return result;
        }


    }
}
