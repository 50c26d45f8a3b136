/*
 * Wraps a settings object of type T as Grasshopper data. A compatible Favorite can be cast in to
 * stand for it. It is stored under the AC_SettingsData key rather than under an attribute-chosen
 * field.
 */
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using ArchiCAD.Resources;

namespace ArchiCAD.Types
{
    using Model = ArchiCAD.Model.Settings;
    public sealed class Settings<T> : GeneralData<T> where T : class, Model.ISettings
    {
        public Settings() : base()
        {
        }

        public Settings(T data) : base(data)
        {
        }

        public override bool CastFrom(object source)
        {
            // A favorite is accepted only when it reports compatibility with T. A fresh T is then
            // created, which needs a public parameterless constructor, and given the favorite.
            if ((source is Favorite) && (source as Favorite).Value.CompatibleWith<T>())
            {
                Value = Activator.CreateInstance<T>();
                Value.Favorite = (source as Favorite).Value;
                return true;
            }
            return base.CastFrom(source);
        }

        public override IGH_Goo Duplicate()
        {
            return new Settings<T>(Value);
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                var data = reader.GetByteArray("AC_SettingsData");
                Value = IO.FileSerializer.Deserialize<T>(data);
            }
            catch (NullReferenceException)
            {
                return false;
            }

            // Read and Write report success without calling the GeneralData versions.
            return true;
        }

        public override bool Write(GH_IWriter writer)
        {
            if (Value != null)
                writer.SetByteArray("AC_SettingsData", IO.FileSerializer.Serialize<T>(Value));
            return true;
        }
        public override string ToString()
        {
            return TypeName;
        }
    }
}
