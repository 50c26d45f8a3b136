/*
 * Deconstructs a beam element into its reference curve, a list of preview Breps and its settings,
 * and reuses the Brep-deconstruct base for the optional per-surface-type outputs. The base
 * constructor calls the overridden RegisterSurfaceTypes, so the nine beam surface types are
 * appended after the base's own type before this constructor's body runs. The solve runs the base
 * first, which fills the surface-type outputs, and then fills the three beam outputs. Read and
 * Write wrap the base serialization with a version entry under this component's own key.
 */
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.GUI;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using GH_IO.Types;
using System;
using System.Drawing;

namespace ArchiCAD.Components;

public sealed class AC_Deconstruct_Beam : AC_Deconstruct_Brep
{
    private readonly GH_Version mVersion;

    protected override Bitmap Icon => ImageResources.Beam_deco;
    public override Guid ComponentGuid => new("{D7D0ED68-6073-4045-AE5F-FAF1EF884EDA}");

    public override string MenuName => Resources.Resources.AC_Deconstruct_Beam_Comp_Menu_Name;
    public override string SelectorName => Resources.Resources.AC_Deconstruct_Beam_Comp_Selector_Name;
    public override Bitmap SelectorImage => ImageResources.AC_Deconstruct_Beam_Comp_Selector_Image;

    public AC_Deconstruct_Beam()
        : base(Resources.Resources.AC_Deconstruct_Beam_Comp_Name, Resources.Resources.AC_Deconstruct_Beam_Comp_NickName,
               Resources.Resources.AC_Deconstruct_Beam_Comp_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct)
    {
        // Version that Write stores under the beam key. It is set here, after the base constructor
        // has already run RegisterSurfaceTypes.
        mVersion = new GH_Version(2, 0, 0);
    }

    protected override string HtmlHelp_Source()
    {
        // The beam-specific remark is appended after the base help text, so the base HTML comes
        // first.
        GH_HtmlFormatter f_oFormatter = new(this);
        f_oFormatter.AddRemark(Resources.Resources.AC_Beam_Comp_Html_Remark, GH_HtmlFormatterPalette.Success, GH_HtmlFormatterPalette.Grey);

        return base.HtmlHelp_Source() + f_oFormatter.HtmlFormat();
    }

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
        base.RegisterInputParams(pManager);

        // Registering input parameters in component.
        pManager.AddParameter(new PersistentParams.AC_Beam
        {
            Name = Resources.Resources.AC_Beam_Comp_OParam1_Name,
            NickName = Resources.Resources.AC_Beam_Comp_OParam1_NickName,
            Description = Resources.Resources.AC_Decons_Beam_Comp_OParam1_Description,
            Access = GH_ParamAccess.item
        });
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
        // Registering output parameters in component.
        pManager.AddParameter(
            new Param_Curve
            {
                Name = Resources.Resources.AC_Beam_Comp_IParam1_Name,
                NickName = Resources.Resources.AC_Beam_Comp_IParam1_NickName,
                Description = Resources.Resources.AC_Decons_Beam_Comp_IParam1_Description,
                Access = GH_ParamAccess.item
            });

        // List access matches the SetDataList call that fills this output in the solve.
        pManager.AddParameter(
            new Param_Brep
            {
                Name = Resources.Resources.AC_Decons_Beam_Comp_OParam2_Name,
                NickName = Resources.Resources.AC_Decons_Beam_Comp_OParam2_NickName,
                Description = Resources.Resources.AC_Decons_Beam_Comp_OParam2_Description,
                Access = GH_ParamAccess.list
            });
        // Third output, at index 2, which receives the beam's Settings in SolveInstanceInternal;
        // the first two receive the curve and the Brep list.
        pManager.AddParameter(
            new Beam
            {
                Name = Resources.Resources.AC_Beam_Comp_IParam2_Name,
                NickName = Resources.Resources.AC_Beam_Comp_IParam2_NickName,
                Description = Resources.Resources.AC_Beam_Comp_IParam2_Description,
                Access = GH_ParamAccess.item
            });
    }

    protected override void RegisterSurfaceTypes()
    {
        // The base type is registered first and takes index 0, so the beam types get indices 1 to
        // 9 in this order. Each type is saved under its index, so reordering these calls changes
        // which saved selection a type reads back.
        base.RegisterSurfaceTypes();
        RegisterSurfaceType(Resources.Resources.SurfaceType_Beam_1);
        RegisterSurfaceType(Resources.Resources.SurfaceType_Beam_2);
        RegisterSurfaceType(Resources.Resources.SurfaceType_Beam_3);
        RegisterSurfaceType(Resources.Resources.SurfaceType_Beam_4);
        RegisterSurfaceType(Resources.Resources.SurfaceType_Beam_5);
        RegisterSurfaceType(Resources.Resources.SurfaceType_Beam_6);
        RegisterSurfaceType(Resources.Resources.SurfaceType_Beam_7);
        RegisterSurfaceType(Resources.Resources.SurfaceType_Beam_8);
        RegisterSurfaceType(Resources.Resources.SurfaceType_Beam_9);
    }

    protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
    {
        // Runs the base solve first, which writes every selected surface-type output.
        base.SolveInstanceInternal(dataAccess);
        Types.AC_Beam elem = null;
        if(dataAccess.GetData(0, ref elem))
        {
            // An element that is not deconstructed leaves the three beam outputs unset for this
            // solve.
            if(!elem.IsDeconstructed)
			{
                return;
			}

            dataAccess.SetData(0, elem.Value.Curve);
            dataAccess.SetDataList(1, elem.Value.GenerateBrepPreview());
            dataAccess.SetData(2, elem.Value.Settings);
        }
    }

    /// <summary>
    /// A missing version entry shows up as NullReferenceException, which is tolerated; the base data
    /// is still read.
    /// </summary>
    public override bool Read(GH_IO.Serialization.GH_IReader reader)
    {
        try
        {
            reader.GetVersion("AC_DeconstructBeamComponent");
        }
        catch(NullReferenceException)
        {
            return base.Read(reader);
        }

        return base.Read(reader);
    }

    public override bool Write(GH_IO.Serialization.GH_IWriter writer)
    {
        // Uses the same key that Read looks up before it reads the base data.
        writer.SetVersion("AC_DeconstructBeamComponent", mVersion);
        return base.Write(writer);
    }
}
