/*
 * Splits one Archicad zone value into its boundary curve, stamp position and settings, writing
 * them to output indices 0, 1 and 2 in the order RegisterOutputParams fixes. The boundary curve
 * goes out through an AC_Curve parameter rather than a plain curve parameter. On save the
 * component stores a 2.0.0 version stamp under "AC_ZoneDeconstructComponent" ahead of the base
 * state. On load it looks that key up, ignores the value and hands the rest to the base class.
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
    public sealed class AC_Deconstruct_Zone_V2 : AC_Deconstruct_Elem
	{
        /// <summary>
        /// Componont Icon
        /// </summary>
        protected override Bitmap Icon { get { return ImageResources.Zone_deco; } }

        /// <summary>
        /// Component GUID
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{777CC413-240B-4A3E-B160-8A5CA7FA8045}"); } }
		/// <summary>
		/// Component Exposure
		/// </summary>
		public override GH_Exposure Exposure { get { return GH_Exposure.hidden; } }

		/// <summary>
		/// Written by Write only. It is fixed at 2.0.0 by the constructor, and Read never assigns
		/// it.
		/// </summary>
		private readonly GH_Version mVersion;

        /// <summary>
        /// Zone Component Constructor
        /// </summary>
        public AC_Deconstruct_Zone_V2() : base(Resources.Resources.AC_Deconstruct_Zone_Comp_Name, Resources.Resources.AC_Deconstruct_Zone_Comp_NickName, Resources.Resources.AC_Deconstruct_Zone_Comp_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct)
        {
            mVersion = new GH_Version(2, 0, 0);
        }

        /// <summary>
        /// Help in Grasshopper window
        /// </summary>
        protected override string HtmlHelp_Source()
        {
            GH_HtmlFormatter htmlFormatter = new GH_HtmlFormatter(this);
            htmlFormatter.AddRemark(Resources.Resources.AC_Slab_Comp_Html_Remark, GH_HtmlFormatterPalette.Black, GH_HtmlFormatterPalette.Red);
            // The base class's help text is followed by a single remark formatted with the Black
            // and Red palette entries.
            return base.HtmlHelp_Source() + htmlFormatter.HtmlFormat();
        }

        /// <summary>
        /// Input Parameters registration
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            base.RegisterInputParams(pManager);
            // SolveInstanceInternal reads this input at index 0 as one item.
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
            // Output slot 0 receives the zone's Curve through an AC_Curve parameter. The three
            // outputs must stay in this order because SolveInstanceInternal addresses them by
            // index.
            pManager.AddParameter(new PersistentParams.AC_Curve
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
            Types.AC_Zone acZone = null;

            // GetData is evaluated first, so IsDeconstructed is not read when no zone was
            // supplied. If either check fails, all three outputs stay unset.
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
                // The stored version is looked up and thrown away. A NullReferenceException here
                // is caught, and the load continues through base.Read either way.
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
            // Read uses this same key. Writing the 2.0.0 stamp comes before the base state.
            writer.SetVersion("AC_ZoneDeconstructComponent", mVersion);

            return base.Write(writer);
        }
    }
}
