/*
 * Splits one Archicad zone value into three outputs: its boundary curve, stamp position and
 * settings. SolveInstanceInternal writes to indices 0, 1 and 2, so it depends on the order fixed
 * in RegisterOutputParams. On save the component writes a 1.0.0 version stamp under
 * "AC_ZoneDeconstructComponent" before the base state. On load it looks that key up, ignores the
 * value and defers to the base class.
 */
using System;
using System.Linq;
using System.Drawing;

using GH_IO.Serialization;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.GUI.HTML;

using ArchiCAD.Base;
using ArchiCAD.Types;
using ArchiCAD.PersistentParams;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Resources;

using GH_IO.Types;

namespace ArchiCAD.Components
{
    /// <summary>
	/// Archicad Zone-Deconstruct from Element Component
	/// </summary>
	[System.Obsolete]
    public sealed class AC_Deconstruct_Zone_V1 : AC_Deconstruct_Elem
	{
        /// <summary>
        /// Componont Icon
        /// </summary>
        protected override Bitmap Icon { get { return ImageResources.Zone_deco; } }

        /// <summary>
        /// Component GUID
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{85551387-290A-4409-A88B-FC21FB441010}"); } }
		/// <summary>
		/// Component Exposure
		/// </summary>
		public override GH_Exposure Exposure { get { return GH_Exposure.hidden; } }

		/// <summary>
		/// Set once to 1.0.0 in the constructor and read only by Write. Read never assigns it, so
		/// loading an older file does not change what is saved next.
		/// </summary>
		private readonly GH_Version mVersion;

        /// <summary>
        /// Zone Component Constructor
        /// </summary>
        public AC_Deconstruct_Zone_V1() : base(Resources.Resources.AC_Deconstruct_Zone_Comp_Name, Resources.Resources.AC_Deconstruct_Zone_Comp_NickName, Resources.Resources.AC_Deconstruct_Zone_Comp_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct)
        {
            mVersion = new GH_Version(1, 0, 0);
        }

        /// <summary>
        /// Help in Grasshopper window
        /// </summary>
        protected override string HtmlHelp_Source()
        {
            GH_HtmlFormatter htmlFormatter = new GH_HtmlFormatter(this);
            htmlFormatter.AddRemark(Resources.Resources.AC_Slab_Comp_Html_Remark, GH_HtmlFormatterPalette.Black, GH_HtmlFormatterPalette.Red);
            // The base help text comes first, followed by one remark built from a resource string
            // in the Black and Red palette entries.
            return base.HtmlHelp_Source() + htmlFormatter.HtmlFormat();
        }

        /// <summary>
        /// Input Parameters registration
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            base.RegisterInputParams(pManager);
            // SolveInstanceInternal reads this input with GetData(0) as a single item.
            pManager.AddParameter(new PersistentParams.AC_Zone
            {
                Name = Resources.Resources.AC_Zone_Comp_OParam1_Name,
                NickName = Resources.Resources.AC_Zone_Comp_OParam1_NickName,
                Description = Resources.Resources.AC_Decons_Zone_Comp_OParam1_Description,
                Access = GH_ParamAccess.item
            });
        }

        /// <summary>
        /// Output Parameters registration
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // Output order is the contract with SolveInstanceInternal: 0 boundary curve, 1 stamp
            // position, 2 settings. Moving a parameter changes which value lands in which slot.
            pManager.AddParameter(new Param_Curve
            {
                Name = Resources.Resources.AC_Zone_Comp_IParam1_Name,
                NickName = Resources.Resources.AC_Zone_Comp_IParam1_NickName,
                Description = Resources.Resources.AC_Zone_Comp_IParam1_Description,
                Access = GH_ParamAccess.item
            });
            // Slot 1 receives StampPosition.
            pManager.AddParameter(new Param_Point
            {
                Name = Resources.Resources.AC_Zone_Comp_IParam2_Name,
                NickName = Resources.Resources.AC_Zone_Comp_IParam2_NickName,
                Description = Resources.Resources.AC_Zone_Comp_IParam2_Description,
                Access = GH_ParamAccess.item
            });
            // Slot 2 receives the zone settings.
            pManager.AddParameter(new Zone
            {
                Name = Resources.Resources.AC_Zone_Comp_IParam3_Name,
                NickName = Resources.Resources.AC_Zone_Comp_IParam3_NickName,
                Description = Resources.Resources.AC_Zone_Comp_IParam3_Description,
                Optional = true
            });
        }

        /// <summary>
        /// SolveInstanceInternal override
        /// </summary>
        /// <param name="dataAccess">Grasshopper Data Access</param>
        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            // ReSharper disable once StyleCop.SA1126
            Types.AC_Zone acZone = null;

            // The && short-circuit reads IsDeconstructed only after GetData has succeeded.
            // Otherwise all three outputs stay unset for this solve.
            if (dataAccess.GetData(0, ref acZone) && acZone.IsDeconstructed)
            {
                dataAccess.SetData(0, acZone.Value.Curve);
                dataAccess.SetData(1, acZone.Value.StampPosition);
                dataAccess.SetData(2, acZone.Value.Settings);
            }
        }

        /// <summary>
        /// Reading the Version
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                // The returned version is discarded. A NullReferenceException during the lookup
                // only routes control through the catch, and both paths still reach base.Read.
                reader.GetVersion("AC_ZoneDeconstructComponent");
            }
            catch (NullReferenceException)
            {
                // Still runs the base Read, so the component's other saved state is restored.
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        /// <summary>
        /// Writing the Version
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            // Uses the same key that Read looks up. The stamp is written before base.Write adds
            // the remaining state.
            writer.SetVersion("AC_ZoneDeconstructComponent", mVersion);

            return base.Write(writer);
        }
    }
}
