/*
 * Splits a ruled shell element into its two defining curves, a list of preview breps and its
 * settings object. The constructor sets the display texts and a 2.0.0 version stamp, and
 * Grasshopper registers the base inputs followed by the shell input. A solve runs the base step
 * before reading the shell. Because the shell input can carry shells of other kinds, the solve
 * checks the shell type before it casts to the ruled form. Write and Read use one shared version
 * key, and both end in the base serialization.
 */
using ArchiCAD.Types;
using ArchiCAD.PersistentParams;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Base;
using ArchiCAD.Resources;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using System;
using System.Drawing;
using GH_IO.Serialization;
using GH_IO.Types;

namespace ArchiCAD.Components
{
    /// <summary>
    ///     This class decomposes an ArchiCAD Shell into a grasshopper compatible shell
    /// </summary>
    public sealed class AC_Deconstruct_Shell_Ruled : AC_Deconstruct_Brep
    {
        protected override Bitmap Icon
        {
            get { return Resources.ImageResources.RuledSmall_deco; }
        }

        public override Guid ComponentGuid
        {
            // Grasshopper uses this fixed identity to match saved instances to this class, so
            // changing it stops existing documents from loading this component.
            get { return new Guid("{B23E2735-2765-4A95-957E-9059B4AA5FB4}"); }
        }

        public override string MenuName
        {
            get { return Resources.Resources.AC_Deconstruct_Shell_Comp_Menu_Name; }
        }

        public override string SelectorName
        {
            get { return Resources.Resources.AC_Deconstruct_Shell_Comp_Selector_Name; }
        }

        public override Bitmap SelectorImage
        {
            get { return Resources.ImageResources.AC_Deconstruct_Shell_Comp_Selector_Image; }
        }

        /// <summary>
        /// Holds the version stamp that Write stores; Read fetches the stored stamp but does not
        /// use it.
        /// </summary>
        private readonly GH_Version mVersion;

        public AC_Deconstruct_Shell_Ruled() : base(
            Resources.Resources.AC_Deconstruct_Rul_Shell_Comp_Name,
            Resources.Resources.AC_Deconstruct_Rul_Shell_Comp_NickName,
            Resources.Resources.AC_Deconstruct_Rul_Shell_Comp_Description,
            Resources.Resources.AC_ARCHICAD,
            Resources.Resources.AC_Deconstruct)
        {
            // Stamped as 2.0.0, while the roof and slab deconstructors use 3.0.0. Only Write
            // consumes this value.
            mVersion = new GH_Version(2, 0, 0);
        }

        protected override string HtmlHelp_Source()
        {
            var mHtmlFormatter = new GH_HtmlFormatter(this);
            mHtmlFormatter.AddRemark(Resources.Resources.AC_Shell_Rul_Comp_Html_Remark1,
                GH_HtmlFormatterPalette.Success, GH_HtmlFormatterPalette.Neutral);
            mHtmlFormatter.AddRemark(Resources.Resources.AC_Shell_Rul_Comp_Html_Remark2,
                GH_HtmlFormatterPalette.Success, GH_HtmlFormatterPalette.Neutral);
            // The base help comes first, followed by the two shell remarks in the order they were
            // added.
            return base.HtmlHelp_Source() + mHtmlFormatter.HtmlFormat();
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // The base inputs are registered ahead of the shell input.
            base.RegisterInputParams(pManager);
            pManager.AddParameter(new PersistentParams.AC_Shell
            {
                Name = Resources.Resources.AC_Shell_Rul_Comp_OParam1_Name,
                NickName = Resources.Resources.AC_Shell_Rul_Comp_OParam1_NickName,
                Description = Resources.Resources.AC_Decons_Shell_Rul_Comp_OParam1_Description,
                Access = GH_ParamAccess.item
            });
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // Outputs 0 and 1 are plain Param_Curve items, one for each ruling curve. Their order
            // matches the SetData indices in SolveInstanceInternal.
            pManager.AddParameter(new Param_Curve
            {
                Name = Resources.Resources.AC_Shell_Rul_Comp_IParam1_Name,
                NickName = Resources.Resources.AC_Shell_Rul_Comp_IParam1_NickName,
                Description = Resources.Resources.AC_Shell_Rul_Comp_IParam1_Description,
                Access = GH_ParamAccess.item
            });

            pManager.AddParameter(new Param_Curve
            {
                Name = Resources.Resources.AC_Shell_Rul_Comp_IParam2_Name,
                NickName = Resources.Resources.AC_Shell_Rul_Comp_IParam2_NickName,
                Description = Resources.Resources.AC_Shell_Rul_Comp_IParam2_Description,
                Access = GH_ParamAccess.item
            });

            // Output 2 has list access because the brep preview is set with SetDataList.
            pManager.AddParameter(new Param_Brep
            {
                Name = Resources.Resources.AC_Decons_Shell_Rul_Comp_OParam3_Name,
                NickName = Resources.Resources.AC_Decons_Shell_Rul_Comp_OParam3_NickName,
                Description = Resources.Resources.AC_Decons_Shell_Rul_Comp_OParam3_Description,
                Access = GH_ParamAccess.list
            });

            // The settings output is index 3 and is the only output here marked Optional.
            pManager.AddParameter(new PersistentParameters.Settings.Shell_Ruled
            {
                Name = Resources.Resources.AC_Shell_Rul_Comp_IParam3_Name,
                NickName = Resources.Resources.AC_Shell_Rul_Comp_IParam3_NickName,
                Description = Resources.Resources.AC_Shell_Rul_Comp_IParam3_Description,
                Access = GH_ParamAccess.item,
                Optional = true
            });
        }

        protected override void RegisterSurfaceTypes()
        {
            // The base surface types are registered first, then the nineteen shell entries in
            // numeric order.
            base.RegisterSurfaceTypes();
            RegisterSurfaceType(Resources.Resources.SurfaceType_Shell_1);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Shell_2);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Shell_3);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Shell_4);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Shell_5);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Shell_6);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Shell_7);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Shell_8);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Shell_9);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Shell_10);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Shell_11);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Shell_12);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Shell_13);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Shell_14);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Shell_15);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Shell_16);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Shell_17);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Shell_18);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Shell_19);
        }

        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            // The base step runs before any input check, so it also runs when the shell is missing
            // or has the wrong type.
            base.SolveInstanceInternal(dataAccess);

            Types.AC_Shell shellElement = null;
            // The || short-circuits, so shellElement is dereferenced only after GetData succeeded.
            // A failed read or an element not yet deconstructed returns quietly with no outputs
            // set.
            if (!dataAccess.GetData(0, ref shellElement) || !shellElement.IsDeconstructed)
                return;

            // Only ruled shells go on. Any other shell type raises an exception carrying the
            // localized wrong-type message, so it surfaces as an error instead of as empty
            // outputs. The exception propagates to whoever called this method.
            if (shellElement.Value.ShellType != Base.AC_Shell_Type.Ruled)
                throw new Exception(Resources.Resources.AC_Decons_Shell_Comp_Wrongtype_Error);

            // This cast holds only because of the type check above. Without that check, a shell of
            // another kind would fail here with an InvalidCastException instead.
            var elemVal = ((Base.AC_Shell_Ruled)shellElement.Value);

            // FirstCurve goes to output 0 and SecondCurve to output 1, matching the order in which
            // those outputs were registered.
            dataAccess.SetData(0, elemVal.FirstCurve);
            dataAccess.SetData(1, elemVal.SecondCurve);
            dataAccess.SetDataList(2, elemVal.GenerateBrepPreview());
            dataAccess.SetData(3, elemVal.Settings);
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // The version value is discarded.
                reader.GetVersion("AC_RuledShellDeconstructComponent");
            }
            catch (NullReferenceException)
            {
                // A missing version entry from older files is tolerated, and the base data is still
                // read.
                return base.Read(reader);
            }

            // Both the found and missing cases end in the same base read, so the version has no
            // effect on loading.
            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // The key must equal the one passed to GetVersion in Read.
            writer.SetVersion("AC_RuledShellDeconstructComponent", mVersion);
            return base.Write(writer);
        }
    }
}
