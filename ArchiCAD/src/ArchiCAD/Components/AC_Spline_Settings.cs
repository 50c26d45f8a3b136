/*
 * Grasshopper component that turns up to seven optional inputs (line type, pen, the isBezier and
 * isClosed flags, layer, line category and renovation status) into a new Spline settings object on
 * its single output. Each solve starts from a fresh settings object and sets only the properties
 * whose inputs carry data, so nothing carries over from an earlier solve. The input indices that
 * SolveInstance reads must match the order in which RegisterInputParams adds the inputs, and Read
 * reapplies names to those same indices. Write stores a version that Read checks before the base
 * class restores the rest of the saved state.
 */
using ArchiCAD.Model;
using System;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using ArchiCAD.Types;
using System.Drawing;
using ArchiCAD.Model.Settings;
using ArchiCAD.Parameters;
using ArchiCAD.PersistentParameters;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.PersistentParameters.Attributes;
using static ArchiCAD.Resources.ImageResources;
using static ArchiCAD.Resources.Resources;

namespace ArchiCAD.Components
{
   /// <summary>
   /// Class defining the GrasshopperComponent for setting properties of a Spline element.
   /// </summary>
   public sealed class AC_Spline_Settings : AC_SettingsComponent
   {
      protected override Bitmap Icon => Settings_Spline;

      /// <summary>
      /// Grasshopper matches saved component instances to this class by this GUID, so changing it
      /// leaves existing definitions unable to find the component.
      /// </summary>
      public override Guid ComponentGuid { get { return new Guid("{74056B98-78F9-4525-AF3D-50CFCA783BFA}"); } }

      /// <summary>
      /// Write stores this version under the key AC_SplineSettingsComponent, and Read accepts only
      /// major version 1, so raising the major number here needs a matching case in Read.
      /// </summary>
      private readonly GH_Version mVersion;

      public AC_Spline_Settings()
         : base(AC_Spline_Settings_Comp_Name, AC_Spline_Settings_Comp_NickName, AC_Spline_Settings_Comp_Description, AC_ARCHICAD, AC_Settings)
      {
         mVersion = new GH_Version(1, 0, 0);
      }

      /// <summary>
      /// Every input is optional, so the component solves with any subset connected. The order of
      /// these calls fixes the indices 0 to 6 that SolveInstance and Read use, so inserting a
      /// parameter shifts every later index.
      /// </summary>
      protected override void RegisterInputParams(GH_InputParamManager pManager)
      {
         pManager.AddParameter(new ArchiCAD.PersistentParameters.Attributes.LineType() { Name = AC_Spline_Settings_Comp_IParam1_Name, NickName = AC_Spline_Settings_Comp_IParam1_NickName, Description = AC_Spline_Settings_Comp_IParam1_Description, Optional = true });
         pManager.AddParameter(new ArchiCAD.PersistentParameters.Pen() { Name = AC_Spline_Settings_Comp_IParam2_Name, NickName = AC_Spline_Settings_Comp_IParam2_NickName, Description = AC_Spline_Settings_Comp_IParam2_Description, Optional = true });
         pManager.AddParameter(new Param_Boolean() { Name = AC_Spline_Settings_Comp_IParam3_Name, NickName = AC_Spline_Settings_Comp_IParam3_NickName, Description = AC_Spline_Settings_Comp_IParam3_Description, Optional = true });
         pManager.AddParameter(new Param_Boolean() { Name = AC_Spline_Settings_Comp_IParam4_Name, NickName = AC_Spline_Settings_Comp_IParam4_NickName, Description = AC_Spline_Settings_Comp_IParam4_Description, Optional = true });
         pManager.AddParameter(new ArchiCAD.PersistentParameters.Attributes.Layer() { Name = AC_Spline_Settings_Comp_IParam5_Name, NickName = AC_Spline_Settings_Comp_IParam5_NickName, Description = AC_Spline_Settings_Comp_IParam5_Description, Optional = true });
         // The line category and renovation status inputs take their name and nickname from shared
         // settings resources but use Spline-specific descriptions, and Read repeats the same mix.
         pManager.AddParameter(new Param_Integer() { Name = AC_Settings_Comp_LineCategory_Name, NickName = AC_Settings_Comp_LineCategory_NickName, Description = AC_Spline_Settings_Comp_LineCategory_Description, Optional = true });
         pManager.AddParameter(new Param_Integer() { Name = AC_Settings_Comp_RenovationStatus_Name, NickName = AC_Settings_Comp_RenovationStatus_NickName, Description = AC_Spline_Settings_Comp_RenovationStatus_Description, Optional = true });
      }

      protected override void RegisterOutputParams(GH_OutputParamManager pManager)
      {
         // The single output at index 0 carries the settings object built in SolveInstance, or
         // null after an exception.
         pManager.AddParameter(new ArchiCAD.PersistentParameters.Settings.Spline() { Name = AC_Spline_Settings_Comp_OParam1_Name, NickName = AC_Spline_Settings_Comp_OParam1_NickName, Description = AC_Spline_Settings_Comp_OParam1_Description });
      }

      protected override void SolveInstance(IGH_DataAccess dataAccess)
      {
         // Any exception raised while the settings are built becomes an error message on the
         // component instead of leaving SolveInstance.
         try
         {
            // Input
            ArchiCAD.Model.Settings.Spline settings = new ArchiCAD.Model.Settings.Spline();

            // GetData returns false when the optional input holds no item. Each property is
            // therefore assigned only when its input supplies a value and otherwise keeps whatever
            // the new settings object starts with. The same pattern repeats for every input below.
            Ref<ArchiCAD.Model.Attributes.LineType> lineType = null;
            if (dataAccess.GetData(0, ref lineType))
            {
               settings.LineType = lineType.Value;
            }

            GeneralData<ArchiCAD.Model.Pen> pen = null;
            if (dataAccess.GetData(1, ref pen))
            {
               // Only the pen's index is stored in the settings, not the pen object itself.
               settings.PenId = pen.Value.Index;
            }

            GH_Boolean isBezier = null;
            if (dataAccess.GetData(2, ref isBezier))
            {
               settings.IsBezier = isBezier.Value;
            }

            GH_Boolean isClosed = null;
            if (dataAccess.GetData(3, ref isClosed))
            {
               settings.IsClosed = isClosed.Value;
            }

            Ref<ArchiCAD.Model.Attributes.Layer> layer = null;
            if (dataAccess.GetData(4, ref layer))
            {
               settings.Layer = layer.Value;
            }

            GH_Integer lineCategory = null;
            if (dataAccess.GetData(5, ref lineCategory))
            {
               // The integer is copied unchanged, so any range rule for line category is not
               // enforced in this method.
               settings.LineCategory = lineCategory.Value;
            }

            GH_Integer renovationStatus = null;
            if (dataAccess.GetData(6, ref renovationStatus))
            {
               settings.RenovationStatus = renovationStatus.Value;
            }

            // Ouput
            dataAccess.SetData(0, settings);
         }
         catch (Exception ex)
         {
            // The error text is shown on the component, and the output receives null rather than a
            // partly filled settings object.
            AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ex.Message);
            dataAccess.SetData(0, null);
         }
      }

      public override bool Read(GH_IReader reader)
      {
         try
         {
            // Version
            GH_Version readVersion = reader.GetVersion("AC_SplineSettingsComponent");

            // Only major version 1 is handled. Any other major number throws
            // NotSupportedException, which the catch below does not handle, so that exception
            // leaves Read.
            switch (readVersion.major)
            {
               case 1:
                  {
                     // Names and descriptions are reloaded from the resources rather than kept
                     // from the file. The nickname becomes the full name when
                     // CentralSettings.CanvasFullNames is set and the short nickname otherwise.
                     Params.Input[0].Name = AC_Spline_Settings_Comp_IParam1_Name;
                     Params.Input[0].NickName = CentralSettings.CanvasFullNames ? AC_Spline_Settings_Comp_IParam1_Name : AC_Spline_Settings_Comp_IParam1_NickName;
                     Params.Input[0].Description = AC_Spline_Settings_Comp_IParam1_Description;

                     Params.Input[1].Name = AC_Spline_Settings_Comp_IParam2_Name;
                     Params.Input[1].NickName = CentralSettings.CanvasFullNames ? AC_Spline_Settings_Comp_IParam2_Name : AC_Spline_Settings_Comp_IParam2_NickName;
                     Params.Input[1].Description = AC_Spline_Settings_Comp_IParam2_Description;

                     Params.Input[2].Name = AC_Spline_Settings_Comp_IParam3_Name;
                     Params.Input[2].NickName = CentralSettings.CanvasFullNames ? AC_Spline_Settings_Comp_IParam3_Name : AC_Spline_Settings_Comp_IParam3_NickName;
                     Params.Input[2].Description = AC_Spline_Settings_Comp_IParam3_Description;

                     Params.Input[3].Name = AC_Spline_Settings_Comp_IParam4_Name;
                     Params.Input[3].NickName = CentralSettings.CanvasFullNames ? AC_Spline_Settings_Comp_IParam4_Name : AC_Spline_Settings_Comp_IParam4_NickName;
                     Params.Input[3].Description = AC_Spline_Settings_Comp_IParam4_Description;

                     Params.Input[4].Name = AC_Spline_Settings_Comp_IParam5_Name;
                     Params.Input[4].NickName = CentralSettings.CanvasFullNames ? AC_Spline_Settings_Comp_IParam5_Name : AC_Spline_Settings_Comp_IParam5_NickName;
                     Params.Input[4].Description = AC_Spline_Settings_Comp_IParam5_Description;

                     Params.Input[5].Name = AC_Settings_Comp_LineCategory_Name;
                     Params.Input[5].NickName = CentralSettings.CanvasFullNames ? AC_Settings_Comp_LineCategory_Name : AC_Settings_Comp_LineCategory_NickName;
                     Params.Input[5].Description = AC_Spline_Settings_Comp_LineCategory_Description;

                     Params.Input[6].Name = AC_Settings_Comp_RenovationStatus_Name;
                     Params.Input[6].NickName = CentralSettings.CanvasFullNames ? AC_Settings_Comp_RenovationStatus_Name : AC_Settings_Comp_RenovationStatus_NickName;
                     Params.Input[6].Description = AC_Spline_Settings_Comp_RenovationStatus_Description;

                     // Output parameters
                     Params.Output[0].Name = AC_Spline_Settings_Comp_OParam1_Name;
                     Params.Output[0].NickName = CentralSettings.CanvasFullNames ? AC_Spline_Settings_Comp_OParam1_Name : AC_Spline_Settings_Comp_OParam1_NickName;
                     Params.Output[0].Description = AC_Spline_Settings_Comp_OParam1_Description;

                     break;
                  }

               default:
                  throw new NotSupportedException();
            }
         }
         catch (NullReferenceException)
         {
            // A NullReferenceException during the version lookup or the renaming makes Read report
            // failure, and base.Read is then never called.
            return false;
         }

         // The base class restores its own saved state only after the version check and the
         // renaming have completed.
         return base.Read(reader);
      }

      public override bool Write(GH_IWriter writer)
      {
         // This uses the same key that Read looks up, and the base class then writes its own data.
         writer.SetVersion("AC_SplineSettingsComponent", mVersion);

         return base.Write(writer);
      }
   }
}
