/*
 * Exposes a hidden, obsolete Grasshopper component that takes one shell element and, when it is an
 * extruded shell, returns its profile curve, extrusion vector and settings. SolveInstanceInternal
 * reads input 0, confirms the shell type, then casts to the extruded shell class to reach the
 * curve and vector. A shell of any other type raises an exception carrying a resource message
 * instead of producing outputs. Write stamps version 1.0.0 under its own key before the base
 * state, and Read fails if that entry cannot be fetched.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using GH_IO.Serialization;
using GH_IO.Types;

using Rhino.Geometry;
using ArchiCAD.Types;
using ArchiCAD.Base;
using ArchiCAD.Resources;
using ArchiCAD.PersistentParams;
using ArchiCAD.PersistentParameters;
using ArchiCAD.PersistentParameters.Settings;

namespace ArchiCAD.Components
{
    #region Archicad V15
#pragma warning disable CS0612
    /// <summary>
    /// Obsolete with hidden exposure: still loadable from saved documents, not offered in the
    /// toolbar.
    /// </summary>
    [Obsolete]
    public sealed class AC_Deconstruct_Shell_Extruded_V1 : AC_Deconstruct_Elem
    {
        /// <summary>
        /// Stored by Write; Read fetches the stored version without comparing it to this one.
        /// </summary>
        readonly GH_Version mVersion;
        protected override Bitmap Icon { get { return ImageResources.ExShell_deco_blue; } }
        /// <summary>
        /// Saved documents locate this component by the GUID, so it must stay fixed.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{8856920F-5A08-466A-86D0-6B91E7AD8811}"); } }
        public override GH_Exposure Exposure { get { return GH_Exposure.hidden; } }

        public AC_Deconstruct_Shell_Extruded_V1()
            : base(Resources.Resources.AC_Deconstruct_Ext_Shell_Comp_Name, Resources.Resources.AC_Deconstruct_Ext_Shell_Comp_NickName, Resources.Resources.AC_Deconstruct_Ext_Shell_Comp_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct)
        {
            mVersion = new GH_Version(1, 0, 0);
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            base.RegisterInputParams(pManager);
            pManager.AddParameter(new PersistentParams.AC_Shell { Name = Resources.Resources.AC_Shell_Ext_Comp_OParam1_Name, NickName = Resources.Resources.AC_Shell_Ext_Comp_OParam1_NickName, Description = Resources.Resources.AC_Decons_Shell_Ext_Comp_OParam1_Description, Access = GH_ParamAccess.item });
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new Param_Curve { Name = Resources.Resources.AC_Shell_Ext_Comp_IParam1_Name, NickName = Resources.Resources.AC_Shell_Ext_Comp_IParam1_NickName, Description = Resources.Resources.AC_Shell_Ext_Comp_IParam1_Description, Access = GH_ParamAccess.item });
            pManager.AddParameter(new Param_Vector { Name = Resources.Resources.AC_Shell_Ext_Comp_IParam2_Name, NickName = Resources.Resources.AC_Shell_Ext_Comp_IParam2_NickName, Description = Resources.Resources.AC_Decons_Shell_Ext_Comp_OParam2_Description, Access = GH_ParamAccess.item });
            // Registered third, so settings are output index 2 after curve 0 and vector 1.
            pManager.AddParameter(new Shell_Extruded { Name = Resources.Resources.AC_Shell_Ext_Comp_IParam3_Name, NickName = Resources.Resources.AC_Shell_Ext_Comp_IParam3_NickName, Description = Resources.Resources.AC_Shell_Ext_Comp_IParam3_Description, Access = GH_ParamAccess.item });
        }

        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            Types.AC_Shell ac_ShellGoo = null;

            // Without input data the method returns and no outputs are set.
            if (!dataAccess.GetData(0, ref ac_ShellGoo)) return;

            if (ac_ShellGoo.IsDeconstructed)
            {
                // The type check must precede the cast below; without it a non-extruded shell
                // would fail with an invalid cast instead of this message.
                if (ac_ShellGoo.Value.ShellType != AC_Shell_Type.Extruded)
                    throw new Exception(Resources.Resources.AC_Decons_Shell_Comp_Wrongtype_Error);

                // Safe to cast only because ShellType was just confirmed as Extruded.
                Base.AC_Shell_Extruded exShellData = (Base.AC_Shell_Extruded)ac_ShellGoo.Value;

                dataAccess.SetData(0, exShellData.Curve);
                dataAccess.SetData(1, exShellData.ExtrusionVector);
                dataAccess.SetData(2, exShellData.Settings);
            }
        }

        #region Serialisation

        public override bool Read(GH_IReader reader)
        {
            // A NullReferenceException from the lookup makes Read return false without reading
            // base state; the version value itself is unused.
            try { reader.GetVersion("AC_ExtrudedShell_DeconstructComponent"); }
            catch (System.NullReferenceException) { return false; }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // Written ahead of base state under the key Read expects.
            writer.SetVersion("AC_ExtrudedShell_DeconstructComponent", mVersion);
            return base.Write(writer);
        }
        #endregion
    }
#pragma warning restore CS0612
    #endregion

}
