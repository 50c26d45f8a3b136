/*
 * Declares a hidden, obsolete Grasshopper settings component for curtain wall frames, built from
 * four nested sub-components that each declare the inputs and output for one kind of frame. The
 * outer component wraps the base serialization in both directions. On save it writes a version
 * entry first, and on load it looks that entry up before reading the base state. Each
 * sub-component has its own fixed Guid and receives the parent Guid through its constructor. The
 * Generic type is handed to the base constructor. Every sub-component's SolveInstance writes null
 * to each of its outputs and reads none of the registered inputs.
 */
using System;
using ArchiCAD.Base;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.PersistentParams;
using ArchiCAD.Resources;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using GH_IO.Types;
using Attributes = ArchiCAD.PersistentParameters.Attributes;

namespace ArchiCAD.Components
{
  using Resources = ArchiCAD.Resources.Resources;

  /// <summary>
  /// Any use of this type from code produces a compiler warning. Saved documents still reach it
  /// through the ComponentGuid below.
  /// </summary>
  [System.Obsolete]
  public sealed class AC_CurtainWall_Frame_Settings_V1 : AC_StructuralSettingsComponent
  {
    #region Members

    /// <summary>
    /// The version 1.0.0 that Write stores under the shared key. It is readonly, so it keeps the
    /// value set in the constructor for the life of the instance.
    /// </summary>
    private readonly GH_Version mVersion;
    protected override System.Drawing.Bitmap Icon => ImageResources.Settings_CWFrame_General;
    /// <summary>
    /// Grasshopper uses ComponentGuid to match objects in saved documents to this class. The value
    /// must stay fixed for existing definitions to keep resolving to this component.
    /// </summary>
    public override Guid ComponentGuid => new Guid("{913A568C-3FDC-469C-A5CC-023798C20ADE}");
    /// <summary>
    /// Hidden exposure keeps the component off the toolbar panels. Instances in documents still
    /// load through the Guid above.
    /// </summary>
    public override GH_Exposure Exposure => GH_Exposure.hidden;

    #endregion

    #region Constructors

    /// <summary>
    /// Passes the localized name, nickname, description, category and subcategory strings to the
    /// base class. The Generic sub-component type is passed along with them.
    /// </summary>
    public AC_CurtainWall_Frame_Settings_V1()
      : base(Resources.AC_CurtainWall_Frame_Settings_Comp_Name, Resources.AC_CurtainWall_Frame_Settings_Comp_NickName,
        Resources.AC_CurtainWall_Frame_Settings_Comp_Description, Resources.AC_ARCHICAD, Resources.AC_Settings,
        typeof(Generic))
    {
      // Changing these numbers changes what Write stores under the version key. Read discards the
      // value, so loading is not affected by it.
      mVersion = new GH_Version(1, 0, 0);
    }

    #endregion

    #region Methods & Functions

    /// <summary>
    /// The version value read here is discarded. The call only checks that the version entry can be
    /// read; a NullReferenceException from it is tolerated, and the base state is still read.
    /// </summary>
    public override bool Read(GH_IReader reader)
    {
      // Only NullReferenceException is caught. Any other exception from GetVersion escapes Read,
      // and the base state is then not read at all.
      try
      {
        // The key is the name of AC_CwFrameSettingsComponent, not of this class, and must match
        // the key used in Write.
        reader.GetVersion("AC_CwFrameSettingsComponent");
      }
      catch (NullReferenceException)
      {
        // A missing version entry from older files is tolerated, and the base data is still read.
        return base.Read(reader);
      }

      // This line is reached when the version entry was read. Both paths end in the same base.Read
      // call, so the returned value comes from the base alone.
      return base.Read(reader);
    }

    public override bool Write(GH_IWriter writer)
    {
      // The version entry is set before the base writes its own state. The key string must stay
      // identical to the one Read passes to GetVersion.
      writer.SetVersion("AC_CwFrameSettingsComponent", mVersion);
      // Returns whatever the base serialization reports for the remaining state.
      return base.Write(writer);
    }

    #endregion

    #region SubComponents

    /// <summary>
    /// Butt-glazed variant with four number inputs (IParams1 to IParams4), then material, ID,
    /// renovation status and property settings, and one frame output. Input indices follow
    /// registration order: index 0 is IParams1, index 4 is the material, index 7 the property
    /// settings.
    /// </summary>
    private sealed class ButtGlazed : AC_SubComponent
    {
      #region Members

      public override string Description => Resources.AC_CurtainWall_Frame_Settings_Comp_ButtGlazed_Description;
      public override Guid Guid => new Guid("2C96F55B-83E4-47D8-8831-F2F8D7A5F186");
      public override System.Drawing.Bitmap Icon => ImageResources.Settings_CWFrame_Buttglazed;
      public override string Name => Resources.AC_CurtainWall_Frame_Settings_Comp_ButtGlazed_Name;
      public override string NickName => Resources.AC_CurtainWall_Frame_Settings_Comp_ButtGlazed_NickName;

      #endregion

      #region Constructors

      public ButtGlazed(Guid parentGuid) : base(parentGuid)
      {
        // Every input is optional, so Grasshopper solves the sub-component even when nothing is
        // connected. Unlike in Gdl, Access is not set here, so each parameter keeps its own
        // default.
        RegisterInputParam(new Param_Number
        {
          Name = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams1_Name,
          NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams1_NickName,
          Description = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams1_Description,
          Optional = true
        });

        RegisterInputParam(new Param_Number
        {
          Name = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams2_Name,
          NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams2_NickName,
          Description = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams2_Description,
          Optional = true
        });

        RegisterInputParam(new Param_Number
        {
          Name = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams3_Name,
          NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams3_NickName,
          Description = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams3_Description,
          Optional = true
        });

        RegisterInputParam(new Param_Number
        {
          Name = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams4_Name,
          NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams4_NickName,
          Description = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams4_Description,
          Optional = true
        });

        // The material takes index 4 here because IParams5 is not registered in this variant. The
        // number inputs therefore end at index 3.
        RegisterInputParam(new Attributes.Material
        {
          Name = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams6_Name,
          NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams6_NickName,
          Description = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams6_Description,
          Optional = true
        });

        RegisterInputParam(new Param_String
        {
          Name = Resources.AC_Settings_Comp_ID_Name,
          NickName = Resources.AC_Settings_Comp_ID_NickName,
          Description = Resources.AC_CWFrame_Settings_Comp_ID_Description,
          Optional = true
        });

        // An integer renovation status. No range is checked for it anywhere in this class.
        RegisterInputParam(new Param_Integer
        {
          Name = Resources.AC_Settings_Comp_RenovationStatus_Name,
          NickName = Resources.AC_Settings_Comp_RenovationStatus_NickName,
          Description = Resources.AC_CWFrame_Settings_Comp_RenovationStatus_Description,
          Optional = true
        });

        RegisterInputParam(new PersistentParams.AC_Property_Settings
        {
          Name = Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
          NickName = Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
          Description = Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
          Optional = true
        });

        // The only output, at index 0, which SolveInstance writes to.
        RegisterOutputParam(new CurtainWall_Frame
        {
          Name = Resources.AC_CurtainWall_Frame_Settings_Comp_OParams1_Name,
          NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_OParams1_NickName,
          Description = Resources.AC_CurtainWall_Frame_Settings_Comp_OParams1_Description
        });
      }


      #endregion

      #region Methods & Functions

      public override void SolveInstance(IGH_DataAccess dataAccess)
      {
        // Output 0 is set to null, so the frame output carries no value whatever the inputs hold.
        dataAccess.SetData(0, null);
      }


      #endregion
    }

    /// <summary>
    /// Library-part variant with five number inputs, a boolean, ID, renovation status and property
    /// settings, and two outputs: the frame at index 0 and a string at index 1. It registers no
    /// material input, unlike the other three sub-components.
    /// </summary>
    private sealed class Gdl : AC_SubComponent_GDL
    {
      #region Members

      public override string Description => Resources.AC_CurtainWall_Frame_Settings_Comp_Gdl_Description;
      public override Guid Guid => new Guid("FAE41D17-CCF7-4E4F-9906-7A5054E9A2BB");
      public override System.Drawing.Bitmap Icon => ImageResources.Settings_CWFrame_LibPart;
      public override string Name => Resources.AC_CurtainWall_Frame_Settings_Comp_Gdl_Name;
      public override string NickName => Resources.AC_CurtainWall_Frame_Settings_Comp_Gdl_NickName;

      #endregion

      #region Constructors

      /// <summary>
      /// Chains to the two-argument constructor with a null library part. LibPart is therefore set
      /// to null.
      /// </summary>
      public Gdl(Guid parentGuid) : this(parentGuid, null)
      {
      }

      /// <summary>
      /// The library part is accepted here but stored only after all parameters are registered.
      /// </summary>
      public Gdl(Guid parentGuid, AC_LibPart libPart) : base(parentGuid)
      {
        // Access is set to item explicitly on the five numbers and the boolean. The ID, renovation
        // and property inputs keep their parameter defaults.
        RegisterInputParam(new Param_Number
        {
          Name = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams1_Name,
          NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams1_NickName,
          Description = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams1_Description,
          Access = GH_ParamAccess.item,
          Optional = true
        });

        RegisterInputParam(new Param_Number
        {
          Name = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams2_Name,
          NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams2_NickName,
          Description = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams2_Description,
          Access = GH_ParamAccess.item,
          Optional = true
        });

        RegisterInputParam(new Param_Number
        {
          Name = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams3_Name,
          NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams3_NickName,
          Description = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams3_Description,
          Access = GH_ParamAccess.item,
          Optional = true
        });

        RegisterInputParam(new Param_Number
        {
          Name = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams4_Name,
          NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams4_NickName,
          Description = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams4_Description,
          Access = GH_ParamAccess.item,
          Optional = true
        });

        // IParams5 sits at index 4, which is the same position as in Generic. In ButtGlazed that
        // index belongs to the material instead.
        RegisterInputParam(new Param_Number
        {
          Name = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams5_Name,
          NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams5_NickName,
          Description = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams5_Description,
          Access = GH_ParamAccess.item,
          Optional = true
        });

        // The boolean IParams7 takes index 5, the slot where Generic registers its material.
        RegisterInputParam(new Param_Boolean
        {
          Name = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams7_Name,
          NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams7_NickName,
          Description = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams7_Description,
          Access = GH_ParamAccess.item,
          Optional = true
        });

        // The ID string follows at index 6, with renovation status at 7 and property settings at
        // 8.
        RegisterInputParam(new Param_String
        {
          Name = Resources.AC_Settings_Comp_ID_Name,
          NickName = Resources.AC_Settings_Comp_ID_NickName,
          Description = Resources.AC_CWFrame_Settings_Comp_ID_Description,
          Optional = true
        });

        RegisterInputParam(new Param_Integer
        {
          Name = Resources.AC_Settings_Comp_RenovationStatus_Name,
          NickName = Resources.AC_Settings_Comp_RenovationStatus_NickName,
          Description = Resources.AC_CWFrame_Settings_Comp_RenovationStatus_Description,
          Optional = true
        });

        RegisterInputParam(new PersistentParams.AC_Property_Settings
        {
          Name = Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
          NickName = Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
          Description = Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
          Optional = true
        });

        RegisterOutputParam(new CurtainWall_Frame
        {
          Name = Resources.AC_CurtainWall_Frame_Settings_Comp_OParams1_Name,
          NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_OParams1_NickName,
          Description = Resources.AC_CurtainWall_Frame_Settings_Comp_OParams1_Description
        });

        // A second output at index 1, present only in this variant. SolveInstance depends on it
        // existing.
        RegisterOutputParam(new Param_String
        {
          Name = Resources.AC_CurtainWall_Frame_Settings_Comp_OParams2_Name,
          NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_OParams2_NickName,
          Description = Resources.AC_CurtainWall_Frame_Settings_Comp_OParams2_Description
        });

        // With the one-argument constructor this stores null. Otherwise it stores the library part
        // given by the caller.
        LibPart = libPart;
      }

      #endregion

      #region Methods & Functions

      public override void SolveInstance(IGH_DataAccess dataAccess)
      {
        // Both outputs are set to null. The call for index 1 relies on the second
        // RegisterOutputParam above.
        dataAccess.SetData(0, null);
        dataAccess.SetData(1, null);
      }

      #endregion
    }

    /// <summary>
    /// Generic variant with the fullest numeric set, IParams1 to IParams5 at indices 0 to 4. The
    /// material follows at 5, ID at 6, renovation status at 7 and property settings at 8, with one
    /// frame output.
    /// </summary>
    private sealed class Generic : AC_SubComponent
    {
      #region Members

      public override string Description => Resources.AC_CurtainWall_Frame_Settings_Comp_Generic_Description;
      public override Guid Guid => new Guid("0F590C23-577D-4AFD-AAAE-7C14B73696B1");
      public override System.Drawing.Bitmap Icon => ImageResources.Settings_CWFrame_Generic;
      public override string Name => Resources.AC_CurtainWall_Frame_Settings_Comp_Generic_Name;
      public override string NickName => Resources.AC_CurtainWall_Frame_Settings_Comp_Generic_NickName;

      #endregion

      #region Constructors

      public Generic(Guid parentGuid) : base(parentGuid)
      {
        RegisterInputParam(new Param_Number
        {
          Name = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams1_Name,
          NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams1_NickName,
          Description = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams1_Description,
          Optional = true
        });

        RegisterInputParam(new Param_Number
        {
          Name = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams2_Name,
          NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams2_NickName,
          Description = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams2_Description,
          Optional = true
        });

        RegisterInputParam(new Param_Number
        {
          Name = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams3_Name,
          NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams3_NickName,
          Description = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams3_Description,
          Optional = true
        });

        RegisterInputParam(new Param_Number
        {
          Name = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams4_Name,
          NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams4_NickName,
          Description = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams4_Description,
          Optional = true
        });

        RegisterInputParam(new Param_Number
        {
          Name = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams5_Name,
          NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams5_NickName,
          Description = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams5_Description,
          Optional = true
        });

        // In this variant the material is at index 5. It sits at 4 in ButtGlazed and at 1 in
        // Invisible, so the same resource names map to different positions per sub-component.
        RegisterInputParam(new Attributes.Material
        {
          Name = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams6_Name,
          NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams6_NickName,
          Description = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams6_Description,
          Optional = true
        });

        RegisterInputParam(new Param_String
        {
          Name = Resources.AC_Settings_Comp_ID_Name,
          NickName = Resources.AC_Settings_Comp_ID_NickName,
          Description = Resources.AC_CWFrame_Settings_Comp_ID_Description,
          Optional = true
        });

        RegisterInputParam(new Param_Integer
        {
          Name = Resources.AC_Settings_Comp_RenovationStatus_Name,
          NickName = Resources.AC_Settings_Comp_RenovationStatus_NickName,
          Description = Resources.AC_CWFrame_Settings_Comp_RenovationStatus_Description,
          Optional = true
        });

        RegisterInputParam(new PersistentParams.AC_Property_Settings
        {
          Name = Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
          NickName = Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
          Description = Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
          Optional = true
        });

        // The single output at index 0, matching the index used in SolveInstance.
        RegisterOutputParam(new CurtainWall_Frame
        {
          Name = Resources.AC_CurtainWall_Frame_Settings_Comp_OParams1_Name,
          NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_OParams1_NickName,
          Description = Resources.AC_CurtainWall_Frame_Settings_Comp_OParams1_Description
        });
      }

      #endregion

      #region Methods & Functions

      public override void SolveInstance(IGH_DataAccess dataAccess)
      {
        // Writes null to output 0 and reads none of the nine inputs.
        dataAccess.SetData(0, null);
      }

      #endregion
    }

    /// <summary>
    /// Invisible variant keeping only IParams4 as a number. That input sits at index 0 here but at
    /// index 3 in the other sub-components. The material, ID, renovation status and property
    /// settings follow at 1 to 4.
    /// </summary>
    private sealed class Invisible : AC_SubComponent
    {
      #region Members

      public override string Description => Resources.AC_CurtainWall_Frame_Settings_Comp_Invisible_Description;
      public override Guid Guid => new Guid("2ECACFFA-03BD-4ACE-9B4D-E6E76448E527");
      public override System.Drawing.Bitmap Icon => ImageResources.Settings_CWFrame_Invisible;
      public override string Name => Resources.AC_CurtainWall_Frame_Settings_Comp_Invisible_Name;
      public override string NickName => Resources.AC_CurtainWall_Frame_Settings_Comp_Invisible_NickName;

      #endregion

      #region Constructors

      public Invisible(Guid parentGuid) : base(parentGuid)
      {
        // The one number input is registered first, so it takes index 0. The remaining inputs
        // shift down compared with Generic.
        RegisterInputParam(new Param_Number
        {
          Name = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams4_Name,
          NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams4_NickName,
          Description = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams4_Description,
          Optional = true
        });

        RegisterInputParam(new Attributes.Material
        {
          Name = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams6_Name,
          NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams6_NickName,
          Description = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams6_Description,
          Optional = true
        });

        RegisterInputParam(new Param_String
        {
          Name = Resources.AC_Settings_Comp_ID_Name,
          NickName = Resources.AC_Settings_Comp_ID_NickName,
          Description = Resources.AC_CWFrame_Settings_Comp_ID_Description,
          Optional = true
        });

        RegisterInputParam(new Param_Integer
        {
          Name = Resources.AC_Settings_Comp_RenovationStatus_Name,
          NickName = Resources.AC_Settings_Comp_RenovationStatus_NickName,
          Description = Resources.AC_CWFrame_Settings_Comp_RenovationStatus_Description,
          Optional = true
        });

        RegisterInputParam(new PersistentParams.AC_Property_Settings
        {
          Name = Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
          NickName = Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
          Description = Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
          Optional = true
        });

        // A single frame output at index 0, the same as in ButtGlazed and Generic.
        RegisterOutputParam(new CurtainWall_Frame
        {
          Name = Resources.AC_CurtainWall_Frame_Settings_Comp_OParams1_Name,
          NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_OParams1_NickName,
          Description = Resources.AC_CurtainWall_Frame_Settings_Comp_OParams1_Description
        });
      }

      #endregion

      #region Methods & Functions

      public override void SolveInstance(IGH_DataAccess dataAccess)
      {
        // Output 0 is set to null, so this variant also produces no frame value.
        dataAccess.SetData(0, null);
      }

      #endregion
    }

    #endregion
  }
}
