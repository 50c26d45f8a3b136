/*
 * Builds a curtain wall element from a boundary curve, a point, optional custom frame lines and
 * points, and optional settings, class lists and index lists. The input registration fixes the
 * positions that the solver then reads by number. The solver passes the geometry and the
 * panel-region flag to the Base.AC_CurtainWall constructor, then fills in settings, classes and
 * indices, reports that object's validation messages and outputs it wrapped. The panel-region flag
 * is the shared state: the context menu toggles it, the component Message shows it, and it is
 * saved and loaded with the document. When the frame and panel class inputs collect data, they
 * rewrite the descriptions of the matching index inputs so that those list the classes by number.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ArchiCAD.Base;
using ArchiCAD.Model.Settings;
using ArchiCAD.PersistentParams;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using ImageResources = ArchiCAD.Resources.ImageResources;

namespace ArchiCAD.Components
{
    using Resources = ArchiCAD.Resources.Resources;
    using Environment = System.Environment;

    public sealed class AC_CurtainWall_Frames : AC_Elem
    {

        #region fields

        /// <summary>
        /// Backing field for CheckPanelRegion; the value is handed to the curtain wall constructor
        /// on every solve and persisted by Write and Read.
        /// </summary>
        private bool mCheckPanelRegion;
        /// <summary>
        /// Version stamped under the component's key in Write; here it is always 1.0.0.
        /// </summary>
        private readonly GH_Version mVersion;

        #endregion

        #region component

        #region creation

        public AC_CurtainWall_Frames () :
            base(Resources.AC_CurtainWall_Boundary_Custom_Comp_Name,
                Resources.AC_CurtainWall_Boundary_Custom_Comp_NickName,
                Resources.AC_CurtainWall_Boundary_Custom_Comp_Description,
                Resources.AC_ARCHICAD,
                Resources.AC_Design)
        {
            // The flag is set through the property rather than the field so the component Message
            // also shows "Check Panel Region" from the start.
            mVersion = new GH_Version( 1, 0, 0 );
            CheckPanelRegion = true;
        }

        #endregion

        #region Custom UI

        private void OnCheckPanelRegionClicked ( object sender, EventArgs args )
        {
            // Inverts the flag and then expires the solution with recompute, so the output curtain
            // wall is rebuilt with the new setting right away.
            CheckPanelRegion = !CheckPanelRegion;
            ExpireSolution( recompute: true );
        }

        #endregion

        #region Custom properties

        public override Guid ComponentGuid => new Guid( "{B4E2B2E4-C14E-4487-BF82-035D4750F986}" );

        protected override Bitmap Icon => ImageResources.CWBoundaryCustom;

        public bool CheckPanelRegion
        {
            set
            {
                mCheckPanelRegion = value;
                // The text appears under the component only while the check is on; turning it off
                // clears the Message to an empty string.
                Message = mCheckPanelRegion ? "Check Panel Region" : string.Empty;
            }
            get => mCheckPanelRegion;
        }

        #endregion

        #region Input and output

        protected override void AppendAdditionalComponentMenuItems ( ToolStripDropDown menu )
        {
            base.AppendAdditionalComponentMenuItems( menu );
            Menu_AppendSeparator( menu );
            // The item is always enabled and its tick mirrors the current CheckPanelRegion value,
            // so the menu reflects the stored state after a file load.
            Menu_AppendItem( menu, Resources.AC_CurtainWall_Base_Custom_Frame_ContextMenu, OnCheckPanelRegionClicked, true, CheckPanelRegion );
            Menu_AppendSeparator( menu );
        }

        /// <summary>
        /// Runs when the frame class input collects data and appends a numbered list of the class
        /// names to the description of input 8, the frame index list, so the index values can be
        /// matched to classes.
        /// </summary>
        private void FrameClassesChanged ( object sender, AC_VolatileDataCollectedEventArgs<Settings<CurtainWall_Frame>> eventArgs )
        {
            IEnumerable<string> classesString = eventArgs.Array.Select(
                ( s, i ) => Environment.NewLine + "  " + ( i + 1 ) + " = " + s.Value.Name + ",");
            string message = string.Concat( classesString.Take( 10 ) );
            // Only the first 10 classes are listed; with 12 classes the description shows entries
            // 1 to 10 followed by a line with "...", and with exactly 10 no ellipsis is added.
            message += classesString.Count() > 10 ? Environment.NewLine + "..." : string.Empty;
            Params.Input[8].Description = Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam14_Description + message;
        }

        /// <summary>
        /// Does the same as FrameClassesChanged for the panel class input, writing the numbered
        /// list into the description of input 10, the panel index list.
        /// </summary>
        private void PanelClassesChanged ( object sender, AC_VolatileDataCollectedEventArgs<Settings<CurtainWall_Panel>> eventArgs )
        {
            IEnumerable<string> classesString = eventArgs.Array.Select(
                ( s, i ) => Environment.NewLine + "  " + ( i + 1 ) + " = " + s.Value.Name + ",");
            string message = string.Concat( classesString.Take( 10 ) );
            message += classesString.Count() > 10 ? Environment.NewLine + "..." : string.Empty;
            Params.Input[10].Description = Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam16_Description + message;
        }

        protected override void RegisterInputParams ( GH_InputParamManager pManager )
        {
            base.RegisterInputParams( pManager );
            pManager.AddParameter( new Param_Curve
            {
                Name = Resources.AC_CurtainWall_Boundary_Comp_IParam1_Name,
                NickName = Resources.AC_CurtainWall_Boundary_Comp_IParam1_NickName,
                Description = Resources.AC_CurtainWall_Boundary_Comp_IParam1_Description,
                Access = GH_ParamAccess.item
            } );
            pManager.AddParameter( new Param_Point
            {
                Name = Resources.AC_CurtainWall_Boundary_Comp_IParam2_Name,
                NickName = Resources.AC_CurtainWall_Boundary_Comp_IParam2_NickName,
                Description = Resources.AC_CurtainWall_Boundary_Comp_IParam2_Description,
                Access = GH_ParamAccess.item
            } );
            pManager.AddParameter( new PersistentParameters.Settings.CurtainWall
            {
                Name = Resources.AC_CurtainWall_Boundary_Comp_IParam3_Name,
                NickName = Resources.AC_CurtainWall_Boundary_Comp_IParam3_NickName,
                Description = Resources.AC_CurtainWall_Boundary_Comp_IParam3_Description,
                Optional = true
            } );
            pManager.AddParameter( new Param_Line
            {
                Name = Resources.AC_CurtainWall_Custom_Frames_Comp_IParam1_Name,
                NickName = Resources.AC_CurtainWall_Custom_Frames_Comp_IParam1_NickName,
                Description = Resources.AC_CurtainWall_Custom_Frames_Comp_IParam1_Description,
                Access = GH_ParamAccess.list,
                Optional = true
            } );
            pManager.AddParameter( new Param_Point
            {
                Name = Resources.AC_CurtainWall_Custom_Frames_Comp_IParam2_Name,
                NickName = Resources.AC_CurtainWall_Custom_Frames_Comp_IParam2_NickName,
                Description = Resources.AC_CurtainWall_Custom_Frames_Comp_IParam2_Description,
                Access = GH_ParamAccess.list,
                Optional = true
            } );
            PersistentParameters.Settings.CurtainWall_Frame frameParameter = new PersistentParameters.Settings.CurtainWall_Frame
            {
                Name = Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam9_Name,
                NickName = Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam9_NickName,
                Description = Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam9_Description,
                Access = GH_ParamAccess.list,
                Optional = true
            };
            // The handler is attached before the parameter is added, so class changes update the
            // description of input 8 from the first data collection on.
            frameParameter.VolatileDataCollected += FrameClassesChanged;
            pManager.AddParameter( frameParameter );
            PersistentParameters.Settings.CurtainWall_Panel panelParameter = new PersistentParameters.Settings.CurtainWall_Panel
            {
                Name = Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam10_Name,
                NickName = Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam10_NickName,
                Description = Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam10_Description,
                Access = GH_ParamAccess.list,
                Optional = true
            };
            panelParameter.VolatileDataCollected += PanelClassesChanged;
            pManager.AddParameter( panelParameter );
            pManager.AddParameter( new Param_Integer
            {
                Name = Resources.AC_CurtainWall_Custom_Frames_Comp_IParam3_Name,
                NickName = Resources.AC_CurtainWall_Custom_Frames_Comp_IParam3_NickName,
                Description = Resources.AC_CurtainWall_Custom_Frames_Comp_IParam3_Description,
                Access = GH_ParamAccess.list,
                Optional = true
            } );
            pManager.AddParameter( new Param_Integer
            {
                Name = Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam12_Name,
                NickName = Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam12_NickName,
                Description = Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam12_Description,
                Access = GH_ParamAccess.item,
                Optional = true
            } );
            pManager.AddParameter( new Param_Integer
            {
                Name = Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam16_Name,
                NickName = Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam16_NickName,
                Description = Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam16_Description,
                Access = GH_ParamAccess.list,
                Optional = true
            } );
        }

        /// <summary>
        /// The single output at index 0 carries the assembled curtain wall.
        /// </summary>
        protected override void RegisterOutputParams ( GH_OutputParamManager pManager )
        {
            pManager.AddParameter( new PersistentParams.AC_CurtainWall()
            {
                Name = Resources.AC_CurtainWall_Boundary_Comp_OParam1_Name,
                NickName = Resources.AC_CurtainWall_Boundary_Comp_OParam1_NickName,
                Description = Resources.AC_CurtainWall_Boundary_Comp_OParam1_Description,
                Access = GH_ParamAccess.item
            } );
        }

        #endregion

        #region Solution

        protected override void SolveInstanceInternal ( IGH_DataAccess dataAccess )
        {
            base.SolveInstanceInternal( dataAccess );
            GH_Curve boundaryCurveGoo = null;
            // Both the boundary curve and the point are required; if either is missing or invalid
            // the solve stops here and no output is set.
            if ( !dataAccess.GetData( 1, ref boundaryCurveGoo ) || !boundaryCurveGoo.IsValid )
            {
                return;
            }
            GH_Point virtualPointGoo = null;
            if ( !dataAccess.GetData( 2, ref virtualPointGoo ) || !virtualPointGoo.IsValid )
            {
                return;
            }

            List<GH_Line> lineGoos = new List<GH_Line>();
            List<Line> lines = new List<Line>();
            // The custom lines are taken all-or-nothing: if any item is invalid the whole list is
            // dropped and the wall is built with no lines; an absent input also leaves the list
            // empty.
            if ( dataAccess.GetDataList( 4, lineGoos ) )
            {
                if ( lineGoos.All( l => l.IsValid ) )
                {
                    lines.AddRange( lineGoos.Select( l => l.Value ) );
                }
            }

            List<GH_Point> pointGoos = new List<GH_Point>();
            List<Point3d> points = new List<Point3d>();
            // Custom points follow the same all-or-nothing rule as the lines, so a single invalid
            // point discards them all.
            if ( dataAccess.GetDataList( 5, pointGoos ) )
            {
                if ( pointGoos.All( l => l.IsValid ) )
                {
                    points.AddRange( pointGoos.Select( p => p.Value ) );
                }
            }

            // The geometry and the panel-region flag go to the constructor; everything read
            // afterwards is assigned to properties of the already built object.
            Base.AC_CurtainWall curtainWall = new Base.AC_CurtainWall( boundaryCurveGoo.Value, virtualPointGoo.Value, lines, points, CheckPanelRegion );

            Settings<CurtainWall> data = null;
            // Settings are applied only when the input yields data; otherwise the wall keeps
            // whatever settings its constructor gave it.
            if ( dataAccess.GetData ( 3, ref data ) )
            {
                curtainWall.Settings = data.Value;
            }

            List<Settings<CurtainWall_Frame>> frameClasses = new List<Settings<CurtainWall_Frame>>();
            if ( dataAccess.GetDataList( 6, frameClasses ) )
            {
                // Select is deferred, so the frame wrappers are created only when FrameClasses is
                // enumerated, and again on each enumeration.
                curtainWall.FrameClasses = frameClasses.Select( p => new Base.AC_CurtainWall_Frame( p.Value ) );
            }

            List<Settings<CurtainWall_Panel>> panelClasses = new List<Settings<CurtainWall_Panel>>();
            if ( dataAccess.GetDataList( 7, panelClasses ) )
            {
                curtainWall.PanelClasses = panelClasses.Select( p => new Base.AC_CurtainWall_Panel( p.Value ) );
            }

            List<GH_Integer> frames = new List<GH_Integer>();
            if ( dataAccess.GetDataList( 8, frames ) )
            {
                // Frame indices are passed as raw integers; they refer to the 1-based class
                // numbering shown in the description of input 8.
                curtainWall.Frames = frames.Select( p => p.Value );
            }

            GH_Integer frameIndex = null;
            // The boundary frame index is applied only when present and valid; otherwise the value
            // set by the constructor is left unchanged.
            if ( dataAccess.GetData( 9, ref frameIndex ) && frameIndex.IsValid )
            {
                curtainWall.BoundaryFrame = frameIndex.Value;
            }

            List<GH_Integer> panels = new List<GH_Integer>();
            if ( dataAccess.GetDataList( 10, panels ) )
            {
                curtainWall.Panels = panels.Select( p => p.Value );
            }

            // Messages
            foreach ( AC_RuntimeMessage message in curtainWall.Validate() )
            {
                // Error messages map to Grasshopper errors and every other message type becomes a
                // warning.
                GH_RuntimeMessageLevel level = message.Type == AC_Elem_RuntimeMessage_Type.Error
                    ? GH_RuntimeMessageLevel.Error
                    : GH_RuntimeMessageLevel.Warning;
                AddRuntimeMessage( level, message.Message );
            }

            // The output is set even when validation reported errors, so downstream components
            // still receive the wall.
            dataAccess.SetData( 0, new Types.AC_CurtainWall( curtainWall ) );
        }

        #endregion

        #endregion

        #region IO routines

        /// <summary>
        /// Reads back the keys written by Write before letting the base class read its own data.
        /// </summary>
        public override Boolean Read ( GH_IReader reader )
        {
            try
            {
                reader.GetVersion( "AC_CurtainWallFramesComponent" );
                CheckPanelRegion = reader.GetBoolean( "CheckPanelRegion" );
            }
            catch ( NullReferenceException )
            {
                return false;
            }
            return base.Read( reader );
        }

        public override Boolean Write ( GH_IWriter writer )
        {
            writer.SetVersion( "AC_CurtainWallFramesComponent", mVersion );
            // The backing field is written directly; Read restores it through the property, which
            // also refreshes the Message.
            writer.SetBoolean( "CheckPanelRegion", mCheckPanelRegion );
            return base.Write( writer );
        }

        #endregion
    }
}
