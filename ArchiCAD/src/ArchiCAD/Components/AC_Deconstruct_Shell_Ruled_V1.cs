/*
 * Splits a ruled shell element into separate Grasshopper outputs. It takes one shell, checks that
 * its type is ruled, and emits the first curve, the second curve and the ruled-shell settings. The
 * component is obsolete and hidden from the toolbar, but a saved document can still resolve it
 * through its fixed GUID. Write stores a version entry under a fixed key before the base state.
 * Read fetches that same key and then hands over to the base on every path.
 */
using System;
using ArchiCAD.Base;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Types;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;

namespace ArchiCAD.Components
{
    using Resources = ArchiCAD.Resources.Resources;

	[Obsolete]
    public sealed class AC_Deconstruct_Shell_Ruled_V1 : AC_Deconstruct_Elem
    {
        /// <summary>
        /// Version written by Write under the component key, set once in the constructor; Read
        /// fetches a version under the same key but never compares it with this value.
        /// </summary>
        readonly GH_IO.Types.GH_Version mVersion;

        protected override System.Drawing.Bitmap Icon
        {
            get { return ArchiCAD.Resources.ImageResources.RuledSmall_deco; }
        }

        public override System.Guid ComponentGuid
        {
            // Grasshopper matches saved instances to this class by this GUID, so it must stay
            // fixed for existing documents to reopen with this component.
            get { return new Guid("{B983D8C8-05BC-41AE-9F42-FAB4DA9B5DD3}"); }
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.hidden; }
        }

        public AC_Deconstruct_Shell_Ruled_V1()
            : base(Resources.AC_Deconstruct_Rul_Shell_Comp_Name,
                Resources.AC_Deconstruct_Rul_Shell_Comp_NickName,
                Resources.AC_Deconstruct_Rul_Shell_Comp_Description,
                Resources.AC_ARCHICAD,
                Resources.AC_Deconstruct)
        {
            mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
        }

        protected override string HtmlHelp_Source()
        {
            // The help page is the base text followed by the two remarks added here, in that
            // order.
            var html = new GH_HtmlFormatter(this);
            html.AddRemark(Resources.AC_Shell_Rul_Comp_Html_Remark1,
                GH_HtmlFormatterPalette.Black, GH_HtmlFormatterPalette.Red);
            html.AddRemark(Resources.AC_Shell_Rul_Comp_Html_Remark2,
                GH_HtmlFormatterPalette.Black, GH_HtmlFormatterPalette.Red);
            return base.HtmlHelp_Source() + html.HtmlFormat();
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // The shell input is appended after whatever the base registers, while
            // SolveInstanceInternal reads it at index 0.
            base.RegisterInputParams(pManager);
            pManager.AddParameter(new PersistentParams.AC_Shell
            {
                Name = Resources.AC_Shell_Rul_Comp_OParam1_Name,
                NickName =
                    Resources.AC_Shell_Rul_Comp_OParam1_NickName,
                Description =
                    Resources.AC_Decons_Shell_Rul_Comp_OParam1_Description,
                Access = GH_ParamAccess.item,
            });
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // Outputs are indexed in registration order: 0 is the first curve, 1 the second curve
            // and 2 the settings, matching the SetData indices in SolveInstanceInternal.
            // Reordering here alone would send data to the wrong outputs.
            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Curve
            {
                Name = Resources.AC_Shell_Rul_Comp_IParam1_Name,
                NickName = Resources.AC_Shell_Rul_Comp_IParam1_NickName,
                Description =
                    Resources.AC_Shell_Rul_Comp_IParam1_Description,
                Access = GH_ParamAccess.item
            });

            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Curve
            {
                Name = Resources.AC_Shell_Rul_Comp_IParam2_Name,
                NickName = Resources.AC_Shell_Rul_Comp_IParam2_NickName,
                Description =
                    Resources.AC_Shell_Rul_Comp_IParam2_Description,
                Access =
                    GH_ParamAccess.item
            });

            pManager.AddParameter(new Shell_Ruled
            {
                Name = Resources.AC_Shell_Rul_Comp_IParam3_Name,
                NickName =
                    Resources.AC_Shell_Rul_Comp_IParam3_NickName,
                Description =
                    Resources.AC_Shell_Rul_Comp_IParam3_Description,
                Access =
                    GH_ParamAccess.item,
                Optional = true
            });
        }

        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            Types.AC_Shell shell = null;
            // The || short-circuits, so IsDeconstructed is read only when GetData succeeded; a
            // missing input or an element not deconstructed returns with all three outputs left
            // unset and no error.
            if (!dataAccess.GetData(0, ref shell) || !shell.IsDeconstructed)
            {
                return;
            }

            // A shell of any other type raises an exception with a localized message, and this
            // check is what makes the cast on the next line valid.
            if (shell.Value.ShellType != AC_Shell_Type.Ruled)
            {
                throw new Exception(Resources.AC_Decons_Shell_Comp_Wrongtype_Error);
            }

            var shellRuled = (Base.AC_Shell_Ruled)shell.Value;
            dataAccess.SetData(0, shellRuled.FirstCurve);
            dataAccess.SetData(1, shellRuled.SecondCurve);
            dataAccess.SetData(2, shellRuled.Settings);
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            // Both the normal path and the catch end in base.Read, so the result returned is
            // always the base's.
            try
            {
                // A missing header is tolerated, and the base state is still read.
                reader.GetVersion("AC_RuledShellDeconstructComponent");
            }
            catch (NullReferenceException)
            {
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // The entry is written before the base state under the same key Read asks for, so
            // changing the key on one side only puts the two out of step.
            writer.SetVersion("AC_RuledShellDeconstructComponent", mVersion);
            return base.Write(writer);
        }
    }
}
