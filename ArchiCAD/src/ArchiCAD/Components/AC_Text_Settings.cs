/*
 * Grasshopper component that collects up to twelve optional inputs for text appearance into a new
 * Text settings object and outputs it. The inputs are font, size, pen, style and alignment codes,
 * line spacing, width and spacing scales, block angle, an always-readable flag, layer and
 * renovation status. Each solve starts from a fresh settings object and assigns only the
 * properties whose inputs carry data. The angle input is registered in degree mode, and
 * SolveInstance converts it according to the mode the parameter holds at solve time. Write stamps
 * version 2.0.0, while Read reads the version without acting on it and always hands over to the
 * base class.
 */
using ArchiCAD.Model;
using System;
using GH_IO.Serialization;
using GH_IO.Types;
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
using ArchiCAD.PersistentParams;
using static ArchiCAD.Resources.ImageResources;
using static ArchiCAD.Resources.Resources;

namespace ArchiCAD.Components
{
   /// <summary>
   /// Class defining the GrasshopperComponent for setting properties of a Text element.
   /// </summary>
   public sealed class AC_Text_Settings : AC_SettingsComponent
   {
      protected override Bitmap Icon => Settings_Text;

      /// <summary>
      /// Saved definitions locate this component type by this GUID, so it must stay fixed.
      /// </summary>
      public override Guid ComponentGuid { get { return new Guid("{26305924-0742-491C-A9F7-47BF91BF13FB}"); } }

      private readonly GH_Version mVersion;

      public AC_Text_Settings()
         : base(AC_Text_Settings_Comp_Name, AC_Text_Settings_Comp_NickName, AC_Text_Settings_Comp_Description, AC_ARCHICAD, AC_Settings)
      {
         // Write stores this version under AC_TextSettingsComponent, but Read does not compare it
         // against anything.
         mVersion = new GH_Version(2, 0, 0);
      }

      /// <summary>
      /// Every input is optional. The order of these calls fixes the indices 0 to 11 that
      /// SolveInstance reads, including the hard-coded index 8 for the angle.
      /// </summary>
      protected override void RegisterInputParams(GH_InputParamManager pManager)
      {
         pManager.AddParameter(new ArchiCAD.PersistentParams.AC_Font { Name = AC_Text_Settings_Comp_IParam0_Name, NickName = AC_Text_Settings_Comp_IParam0_NickName, Description = AC_Text_Settings_Comp_IParam0_Description, Optional = true });
         pManager.AddParameter(new Param_Number() { Name = AC_Text_Settings_Comp_IParam1_Name, NickName = AC_Text_Settings_Comp_IParam1_NickName, Description = AC_Text_Settings_Comp_IParam1_Description, Optional = true });
         pManager.AddParameter(new ArchiCAD.PersistentParameters.Pen() { Name = AC_Text_Settings_Comp_IParam2_Name, NickName = AC_Text_Settings_Comp_IParam2_NickName, Description = AC_Text_Settings_Comp_IParam2_Description, Optional = true });
         pManager.AddParameter(new Param_Integer() { Name = AC_Text_Settings_Comp_IParam3_Name, NickName = AC_Text_Settings_Comp_IParam3_NickName, Description = AC_Text_Settings_Comp_IParam3_Description, Optional = true });
         pManager.AddParameter(new Param_Integer() { Name = AC_Text_Settings_Comp_IParam4_Name, NickName = AC_Text_Settings_Comp_IParam4_NickName, Description = AC_Text_Settings_Comp_IParam4_Description, Optional = true });
         pManager.AddParameter(new Param_Number() { Name = AC_Text_Settings_Comp_IParam5_Name, NickName = AC_Text_Settings_Comp_IParam5_NickName, Description = AC_Text_Settings_Comp_IParam5_Description, Optional = true });
         pManager.AddParameter(new Param_Number() { Name = AC_Text_Settings_Comp_IParam6_Name, NickName = AC_Text_Settings_Comp_IParam6_NickName, Description = AC_Text_Settings_Comp_IParam6_Description, Optional = true });
         pManager.AddParameter(new Param_Number() { Name = AC_Text_Settings_Comp_IParam7_Name, NickName = AC_Text_Settings_Comp_IParam7_NickName, Description = AC_Text_Settings_Comp_IParam7_Description, Optional = true });
         // The angle input starts in degree mode. UseDegrees belongs to the parameter instance and
         // can differ at solve time, which is why SolveInstance reads it again instead of assuming
         // degrees.
         pManager.AddParameter(new Param_Number() { Name = AC_Text_Settings_Comp_IParam8_Name, NickName = AC_Text_Settings_Comp_IParam8_NickName, Description = AC_Text_Settings_Comp_IParam8_Description, Optional = true, AngleParameter = true, UseDegrees = true });
         pManager.AddParameter(new Param_Boolean() { Name = AC_Text_Settings_Comp_IParam9_Name, NickName = AC_Text_Settings_Comp_IParam9_NickName, Description = AC_Text_Settings_Comp_IParam9_Description, Optional = true});
         pManager.AddParameter(new ArchiCAD.PersistentParameters.Attributes.Layer() { Name = AC_Text_Settings_Comp_IParam10_Name, NickName = AC_Text_Settings_Comp_IParam10_NickName, Description = AC_Text_Settings_Comp_IParam10_Description, Optional = true });
         pManager.AddParameter(new Param_Integer() { Name = AC_Settings_Comp_RenovationStatus_Name, NickName = AC_Settings_Comp_RenovationStatus_NickName, Description = AC_Settings_Comp_RenovationStatus_Description, Optional = true });
      }

      protected override void RegisterOutputParams(GH_OutputParamManager pManager)
      {
         pManager.AddParameter(new ArchiCAD.PersistentParameters.Settings.Text() { Name = AC_Text_Settings_Comp_OParam1_Name, NickName = AC_Text_Settings_Comp_OParam1_NickName, Description = AC_Text_Settings_Comp_OParam1_Description });
      }

      protected override void SolveInstance(IGH_DataAccess dataAccess)
      {
         try
         {
            // Input
            ArchiCAD.Model.Settings.Text settings = new ArchiCAD.Model.Settings.Text();

            ArchiCAD.Types.AC_Font fontName = null;
            // GetData returns false for an empty optional input, so the property is set only when
            // data arrives. Every later input follows the same pattern.
            if (dataAccess.GetData(0, ref fontName))
            {
               settings.FontName = fontName.Value;
            }

            GH_Number fontSize = null;
            if (dataAccess.GetData(1, ref fontSize))
            {
               settings.FontSize = fontSize.Value;
            }

            GeneralData<ArchiCAD.Model.Pen> pen = null;
            if (dataAccess.GetData(2, ref pen))
            {
               // Only the pen's index is kept, stored as FontPenId.
               settings.FontPenId = pen.Value.Index;
            }

            GH_Integer fontStyle = null;
            if (dataAccess.GetData(3, ref fontStyle))
            {
               // The integer is narrowed with a plain cast. In an unchecked context, values
               // outside the short range wrap: for example, 70000 becomes 70000 − 65536 = 4464.
               settings.FontStyle = (short)fontStyle.Value;
            }

            GH_Integer textAlignment = null;
            if (dataAccess.GetData(4, ref textAlignment))
            {
               // Alignment is narrowed to short in the same way as the font style.
               settings.Alignment = (short)textAlignment.Value;
            }

            GH_Number lineSpacing = null;
            if (dataAccess.GetData(5, ref lineSpacing))
            {
               // The line spacing input is stored in the Leading property.
               settings.Leading = lineSpacing.Value;
            }

            GH_Number widthScale = null;
            if (dataAccess.GetData(6, ref widthScale))
            {
               settings.WidthScale = widthScale.Value;
            }

            GH_Number spacingScale = null;
            if (dataAccess.GetData(7, ref spacingScale))
            {
               settings.SpacingScale = spacingScale.Value;
            }

            GH_Number textBlockAngle = null;
            if (dataAccess.GetData(8, ref textBlockAngle))
            {
               // The cast relies on input 8 still being the Param_Number registered above. Its
               // current UseDegrees flag decides whether the value passes through
               // AC_Utility.Math.ToRadians or is stored as given.
               Param_Number angleParam = (Param_Number)Params.Input[8];
               settings.TextBlockAngle = angleParam.UseDegrees ? AC_Utility.Math.ToRadians(textBlockAngle.Value) : textBlockAngle.Value;
            }

            GH_Boolean textAlwaysVisibleAtFront = null;
            if (dataAccess.GetData(9, ref textAlwaysVisibleAtFront))
            {
               // The text-always-visible-at-front input is stored as AlwaysReadable.
               settings.AlwaysReadable = textAlwaysVisibleAtFront.Value;
            }

            Ref<ArchiCAD.Model.Attributes.Layer> layer = null;
            if (dataAccess.GetData(10, ref layer))
            {
               settings.Layer = layer.Value;
            }

            GH_Integer renovationStatus = null;
            if (dataAccess.GetData(11, ref renovationStatus))
            {
               settings.RenovationStatus = renovationStatus.Value;
            }

            // Output
            dataAccess.SetData(0, settings);
         }
         catch (Exception ex)
         {
            // Any exception above is shown as an error on the component, and the output is set to
            // null instead of a partial settings object.
            AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ex.Message);
            dataAccess.SetData(0, null);
         }
      }

      /// <summary>
      /// The stored version is read and discarded, so files of every version load the same way. A
      /// NullReferenceException from the lookup is swallowed, which means base.Read runs on every
      /// path.
      /// </summary>
      public override bool Read(GH_IReader reader)
      {
         try
         {
            // Version
            _ = reader.GetVersion("AC_TextSettingsComponent");
         }
         catch (NullReferenceException)
         {
         }

         return base.Read(reader);
      }

      public override bool Write(GH_IWriter writer)
      {
         // This uses the same key that Read queries, followed by the base class's own data.
         writer.SetVersion("AC_TextSettingsComponent", mVersion);

         return base.Write(writer);
      }
   }
}
