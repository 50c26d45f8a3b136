/*
 * Wraps a saved favorite from the model as Grasshopper data and stores it as one blob under the
 * AC_FavoriteData key. Settings casts from it to build settings objects.
 */
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using ArchiCAD.Resources;

namespace ArchiCAD.Types
{
    using Model=ArchiCAD.Model.Common;
    public sealed class Favorite : GeneralData<Model.Favorite>
    {
        public Favorite() : base()
        {
        }

        public Favorite(Model.Favorite data) : base(data)
        {
        }

        public override IGH_Goo Duplicate()
        {
            // The duplicate shares the same favorite object.
            return new Favorite(Value);
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                byte[] data = reader.GetByteArray("AC_FavoriteData");
                Value = IO.FileSerializer.Deserialize<Model.Favorite>(data);
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // A deserialization failure propagates to the caller, while a
                // NullReferenceException makes Read return false.
                throw;
            }
            catch (NullReferenceException)
            {
                return false;
            }
            return true;
        }

        public override bool Write(GH_IWriter writer)
        {
            if (Value != null)
                writer.SetByteArray("AC_FavoriteData", IO.FileSerializer.Serialize<Model.Favorite>(Value));
            // Write reports success even when there is nothing to write.
            return true;
        }
        public override string ToString()
        {
            return TypeName;
        }
    }
}
