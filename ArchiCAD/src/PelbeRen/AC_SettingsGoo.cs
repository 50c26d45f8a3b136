/*
 * Stores and restores the fields shared by every settings object: structure type, layer and
 * property settings. It serves as the Grasshopper goo wrapper for any IGenericSettings type. Write
 * stores a version plus one entry or chunk per field, and Read restores them under the same keys,
 * so the key names in both methods must stay identical.
 */
using System;
using PelbeRen.ArchiCADAttributes;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.Kernel.Types;
using GrassHopperConnection;

// ReSharper disable once CheckNamespace
namespace PelbeRen
{
    /// <summary>
    /// AC_IGenericSettings Goo: generic storage for all Setting types.
    /// </summary>
    public abstract class AC_SettingsGoo<T> : GH_Goo<T> where T : class, IGenericSettings
    {
        #region Constructor and Destructor
        protected AC_SettingsGoo()
        {
        }

        protected AC_SettingsGoo(T acBaseSettings) : base(acBaseSettings)
        {
        }

        protected AC_SettingsGoo(AC_SettingsGoo<T> acBaseSettings) : base(acBaseSettings)
        {
        }
        #endregion

        #region IGH_Goo Overrides
        /// <summary>
        /// Reads persistence I/O
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                // Read fills the existing Value in place, so Value must already be set. When it is
                // null, the first assignment throws, the catch below swallows it, and only
                // base.Read runs.
                var version = reader.GetVersion("AC_BaseSettings");

                // Only major version 1 is restored; any other major version skips straight to
                // base.Read.
                switch (version.major)
                {
                    case 1:
                        {
                            // The layer is stored as its own chunk through AC_Layer, so it is read
                            // into a temporary wrapper whose Value is then copied over.
                            var layer = new AC_Layer();
                            layer.Read(reader.FindChunk("AC_BaseSettings_Layer"));
                            Value.StructureType = (ModelElemStructureType)reader.GetInt32("AC_BaseSettings_StructureType");
                            Value.Layer = layer.Value;
                            Value.PropertySettings = Utility.IO.Read<PropertySettingsManaged>(reader.FindChunk("AC_BaseSettings_PropertySettings"));
                        }
                        break;
                }
            }
            catch (NullReferenceException)
            {

            }

            return base.Read(reader);
        }

        /// <summary>
        /// Writes persistence I/O
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            // With a null Value only base.Write runs, so none of the settings entries are stored.
            if (Value != null)
            {
                writer.SetVersion("AC_BaseSettings", Value.Version);
                writer.SetInt32("AC_BaseSettings_StructureType", (int)Value.StructureType);
                new AC_Layer(Value.Layer).Write(writer.CreateChunk("AC_BaseSettings_Layer"));
                Utility.IO.Write<PropertySettingsManaged>(writer.CreateChunk("AC_BaseSettings_PropertySettings"), Value.PropertySettings);
            }
            return base.Write(writer);
        }
        #endregion
    }
}
