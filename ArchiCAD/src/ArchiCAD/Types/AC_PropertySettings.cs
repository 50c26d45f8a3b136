/*
 * Wraps the model's property settings as Grasshopper data. It has a cloning Duplicate and uses its
 * own fixed serialization keys in place of the attribute-driven ones of GeneralData.
 */
using System;
using Model = ArchiCAD.Model;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using GH_IO.Types;
using ArchiCAD.Resources;

namespace ArchiCAD.Types
{
    public sealed class AC_PropertySettings : GeneralData<Model.PropertySettings>
    {
        public override string TypeDescription => Resources.Resources.AC_PropertySettings_Type_Description;
        public override string TypeName => Resources.Resources.AC_PropertySettings_Type_Name;

        public AC_PropertySettings() : base()
        {
        }

        public AC_PropertySettings(Model.PropertySettings elem) : base(elem)
        {
        }

        public override IGH_Goo Duplicate()
        {
            // Passes a copy from AC_Utility.Object.Clone rather than the held object, unlike the
            // base Duplicate.
            return new AC_PropertySettings(AC_Utility.Object.Clone<Model.PropertySettings>(Value));
        }

        public override string ToString()
        {
            // Shows the type name when a value is set and empty text otherwise.
            if (Value == null)
                return string.Empty;
            return TypeName;
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                byte[] data = reader.GetByteArray("AC_PropertySettingsData");
                Value = IO.FileSerializer.Deserialize<Model.PropertySettings>(data);
            }
            catch (NullReferenceException)
            {
                return false;
            }

            // Success is reported without running the base Read, so the GeneralData field lookup
            // is not used here.
            return true;
        }

        public override bool Write(GH_IWriter writer)
        {
            if (Value != null)
            {
                // A version entry is written with the data, though Read takes only the data.
                writer.SetVersion("AC_PropertySettings_Param", new GH_Version(Value.Version.Major, Value.Version.Minor, Value.Version.Revision));
                writer.SetByteArray("AC_PropertySettingsData", IO.FileSerializer.Serialize<Model.PropertySettings>(Value));
            }
            return true;
        }
    }
}
