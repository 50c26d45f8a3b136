/*
 * Builds spline settings from seven optional Grasshopper inputs and emits them wrapped in an
 * AC_SplineSettings value. RegisterInputParams fixes the input order, and SolveInstance reads the
 * inputs by those same indices, so the two must change together. Each supplied input is checked
 * and copied onto a SplineSettings object; any failed check throws, and the single catch turns it
 * into an error message and a null output. Read and Write handle a version stored under the
 * runtime type name before delegating to the base class.
 */
using System;
using System.Drawing;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

using GrassHopperConnection;

using GH_IO.Serialization;
using GH_IO.Types;

using ArchiCADAttributesParam = PelbeRen.ArchiCADAttributes.AC_LineTypePersistentParam;
using ArchiCADLineType = PelbeRen.ArchiCADAttributes.AC_LineType;

using ArchiCADPenParam = PelbeRen.ArchiCADAttributes.AC_PenPersistentParam;
using ArchiCADPen = PelbeRen.ArchiCADAttributes.AC_Pen;

using ArchiCADLayerParam = PelbeRen.ArchiCADAttributes.AC_LayerPersistentParam;
using ArchiCADLayer = PelbeRen.ArchiCADAttributes.AC_Layer;

namespace PelbeRen
{
	public sealed class AC_SplineSettingsComponent : AC_SettingsComponent
	{
		protected override Bitmap Icon
		{
			get
			{
				return Resources.Resources.Settings_Spline;
			}
		}

		public override Guid ComponentGuid
		{
			get
			{
				return new Guid ("{74056B98-78F9-4525-AF3D-50CFCA783BFA}");
			}
		}
		/// <summary>
		/// Version written under the type name by Write and read back by Read.
		/// </summary>
		private readonly GH_Version mVersion = new GH_Version (1, 0, 0);

		public AC_SplineSettingsComponent () : base
		(
			Resources.Resources.AC_SplineSettings_TypeDescription_Spline_Settings,
			Resources.Resources.AC_SplineSettingsComponent_AC_SplineSettingsComponent_SplineSet,
			Resources.Resources.AC_SplineSettingsComponent_AC_SplineSettingsComponent_Define_Settings_of_ARCHICAD_Spline,
			Resources.Resources.AC_ARCHICAD,
			Resources.Resources.AC_Settings
		)
		{
		}

		/// <summary>
		/// Registration order sets the indices 0 to 6 used in SolveInstance: line type, pen, Bézier
		/// flag, closed flag, layer, line category, renovation. All are optional, so an empty input
		/// leaves that field as a new SplineSettings has it.
		/// </summary>
		protected override void RegisterInputParams (GH_InputParamManager pManager)
		{
			pManager.AddParameter (new ArchiCADAttributesParam ()
				{ 
					Name = Resources.Resources.AC_SplineSettingsComponent_RegisterInputParams_Line_Type,
					NickName = Resources.Resources.AC_SplineSettingsComponent_RegisterInputParams_LT,
					Description = Resources.Resources.AC_SplineSettingsComponent_RegisterInputParams_Line_Type_of_ARCHICAD_Spline_,
					Optional = true
				}
			);

			pManager.AddParameter (new ArchiCADPenParam ()
				{ 
					Name = Resources.Resources.AC_SplineSettingsComponent_RegisterInputParams_Line_Pen,
					NickName = Resources.Resources.AC_SplineSettingsComponent_RegisterInputParams_LP,
					Description = Resources.Resources.AC_SplineSettingsComponent_RegisterInputParams_Pen_of_ARCHICAD_Spline_,
					Optional = true
				}
			);

			pManager.AddParameter (new Grasshopper.Kernel.Parameters.Param_Boolean ()
				{
					Name = Resources.Resources.AC_SplineSettingsComponent_RegisterInputParams_Bézier_Spline,
					NickName = Resources.Resources.AC_SplineSettingsComponent_RegisterInputParams_B,
					Description = Resources.Resources.AC_SplineSettingsComponent_RegisterInputParams_,
					Optional = true
				}
			);

			pManager.AddParameter (new Grasshopper.Kernel.Parameters.Param_Boolean ()
				{
					Name = Resources.Resources.AC_SplineSettingsComponent_RegisterInputParams_Closed,
					NickName = Resources.Resources.AC_SplineSettingsComponent_RegisterInputParams_C,
					Description = Resources.Resources.AC_SplineSettingsComponent_RegisterInputParams_,
					Optional = true
				}
			);

			pManager.AddParameter (new ArchiCADLayerParam ()
				{ 
					Name = Resources.Resources.AC_SplineSettingsComponent_RegisterInputParams_Layer,
					NickName = Resources.Resources.AC_SplineSettingsComponent_RegisterInputParams_Ly,
					Description = Resources.Resources.AC_SplineSettingsComponent_RegisterInputParams_The_resulting_ARCHICAD_Spline_will_be_generated_onto_this_Layer,
					Optional = true
				}
			);

			// Line category and renovation take plain integers; their allowed values, 0 to 2 each,
			// are enforced in SolveInstance rather than by the parameters.
			pManager.AddParameter (new Grasshopper.Kernel.Parameters.Param_Integer ()
				{
					Name = Resources.Resources.PropertySettings_InputParam_LineCategory_Name,
					NickName = Resources.Resources.PropertySettings_InputParam_LineCategory_NickName,
					Description = Resources.Resources.PropertySettings_InputParam_LineCategory_Description,
					Optional = true
				}
			);

			pManager.AddParameter (new Grasshopper.Kernel.Parameters.Param_Integer ()
				{
					Name = Resources.Resources.PropertySettings_InputParam_Renovation_Name,
					NickName = Resources.Resources.PropertySettings_InputParam_Renovation_NickName,
					Description = Resources.Resources.PropertySettings_InputParam_Renovation_Description,
					Optional = true
				}
			);
		}

		/// <summary>
		/// Single output at index 0, which SolveInstance fills with the settings or with null on
		/// error.
		/// </summary>
		protected override void RegisterOutputParams (GH_OutputParamManager pManager)
		{
			pManager.AddParameter (new AC_SplineSettingsParam ()
				{
					Name = Resources.Resources.AC_SplineSettings_TypeDescription_Spline_Settings,
					NickName = Resources.Resources.AC_SplineSettingsParam_AC_SplineSettingsParam_S,
					Description = Resources.Resources.AC_SplineSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Spline_Settings
				}
			);
		}

    protected override void SolveInstance (IGH_DataAccess DA)
    {
      try
      {
        // Fields are only assigned when their input has data; GetData returns false for an empty
        // optional input.
        SplineSettings splineSettings = new SplineSettings ();

        ArchiCADLineType acLineType = null;
        if (DA.GetData<ArchiCADLineType> (0, ref acLineType))
        {
          // An invalid line type is an error rather than being skipped, so a supplied but
          // unresolved attribute stops the whole solve.
          if (acLineType.Value.IsValid) {
            splineSettings.LineType = acLineType.Value;
          } else {
            throw new Exception (Resources.Resources.Missing_Attribute_Settings_Warning_Line_Type);
          }
        }

        ArchiCADPen acPen = null;
        if (DA.GetData<ArchiCADPen> (1, ref acPen)) {
          splineSettings.Pen = acPen.Value;
        }

        GH_Boolean isBezier = null;
        if (DA.GetData<GH_Boolean> (2, ref isBezier)) {
          splineSettings.IsBezier = isBezier.Value;
        }

        GH_Boolean isClosed = null;
        if (DA.GetData<GH_Boolean> (3, ref isClosed)) {
          splineSettings.IsClosed = isClosed.Value;
        }

        ArchiCADLayer acLayer = null;
        // A layer must be valid, visible and unlocked, checked in that order; a layer that is both
        // hidden and locked reports only the hidden message.
        if (DA.GetData<ArchiCADLayer> (4, ref acLayer)) {
          if (acLayer.Value.IsValid) {
            if (acLayer.Value.IsHidden) {
              throw new Exception (Resources.Resources.AC_Selected_Layer_is_currently_hidden_in_ARCHICAD_);
            } else if (acLayer.Value.IsLocked) {
              throw new Exception (Resources.Resources.AC_Selected_Layer_is_currently_locked_in_ARCHICAD_);
            } else {
              splineSettings.Layer = acLayer.Value;
            }
          } else {
            throw new Exception (Resources.Resources.Missing_Attribute_Settings_Warning_Layer);
          }
        }

        GH_Integer lineCategory = null;
        if (DA.GetData (5, ref lineCategory))
        {
          // Only 0, 1 and 2 are accepted; for example 3 throws, the catch reports the message and
          // output 0 is set to null. The check also keeps the Int16 cast from truncating.
          if (lineCategory.Value != 0 && lineCategory.Value != 1 && lineCategory.Value != 2) {
            throw new Exception (Resources.Resources.PropertySettings_Error_Invalid_Line_Category_Value);
          }
          splineSettings.LineCategory = (Int16)lineCategory.Value;
        }

        // PropertySettings is created even with no renovation input, so this method never outputs
        // settings with a null PropertySettings.
        splineSettings.PropertySettings = new PropertySettingsManaged ();
        GH_Integer renovation = null;
        if (DA.GetData<GH_Integer> (6, ref renovation))
        {
          // Same 0 to 2 range as the line category, written as bounds; -1 or 3 fail.
          if (renovation.Value < 0 || renovation.Value > 2) {
            throw new Exception (Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Renovation_Status_Value);
          }
          splineSettings.PropertySettings.Renovation = (Int16)renovation.Value;
        }

        DA.SetData (0, new AC_SplineSettings (splineSettings));
      }
      catch (Exception e)
      {
        // Every validation failure lands here: the exception text becomes an error runtime message
        // and the output is cleared rather than left with partially filled settings.
        AddRuntimeMessage (GH_RuntimeMessageLevel.Error, e.Message);
        DA.SetData (0, null);
      }
    }

    public override bool Read (GH_IReader reader)
    {
      try
      {
        GH_Version lastVersionRead = reader.GetVersion (GetType ().Name);
        int major = lastVersionRead.major;
      }
      catch (Exception ex)
      {
        // A NullReferenceException is swallowed so base.Read still runs; any other exception
        // propagates.
        if (ex.GetType () != typeof (System.NullReferenceException)) {
          throw;
        }
      }

      return base.Read (reader);
    }

    public override bool Write (GH_IWriter writer)
    {
      // The key is the runtime type name, matching what Read looks up.
      writer.SetVersion (GetType ().Name, mVersion);
      return base.Write (writer);
    }
	}
}
