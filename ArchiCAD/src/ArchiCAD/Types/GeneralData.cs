/*
 * Generic Grasshopper wrapper for model data whose display names and storage key come from
 * attributes on the wrapped type. TypeInformationAttribute supplies the name and description.
 * SerializableAttribute supplies the field under which Read and Write keep the serialized value.
 * Both methods return false for types not marked serializable.
 */
using System;
using GH_IO.Serialization;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using ArchiCAD.Resources;

namespace ArchiCAD.Types
{
    public class GeneralData<T> : GH_Goo<T>
    {
        /// <summary>
        /// With no TypeInformationAttribute on T, the description and name are null.
        /// </summary>
        public override string TypeDescription => Metadata.AttributeAccessor.Get<Metadata.TypeInformationAttribute>(typeof(T))?.Description;
        public override string TypeName => Metadata.AttributeAccessor.Get<Metadata.TypeInformationAttribute>(typeof(T))?.Name;

        public override bool IsValid => Value != null;

        public GeneralData() : base()
        {
        }

        public GeneralData(T data) : base(data)
        {
        }

        public override bool CastFrom(object source)
        {
            // Only a value already of type T is taken; other inputs go to the base cast.
            if (source is T)
            {
                T v = (T)source;
                this.Value = v;
                return true;
            }

            return base.CastFrom(source);
        }

        public override IGH_Goo Duplicate()
        {
            // The new wrapper is given the same value, not a clone.
            return new GeneralData<T>(Value);
        }

        public override bool Read(GH_IReader reader)
        {
            if(!Metadata.AttributeAccessor.IsSerializable(typeof(T)))
            {
                return false;
            }
            try
            {
                // The field name is looked up on each call from the same attribute Write uses, so
                // both sides agree on the key for a given T.
                string fieldName = Metadata.AttributeAccessor.Get<Metadata.SerializableAttribute>(typeof(T)).FieldName;
                Value = IO.FileSerializer.Deserialize<T>( reader.GetByteArray(fieldName));
            }
            catch (NullReferenceException)
            {
                return false;
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            if (!Metadata.AttributeAccessor.IsSerializable(typeof(T)))
            {
                return false;
            }

            if (Value != null)
            {
                string fieldName = Metadata.AttributeAccessor.Get<Metadata.SerializableAttribute>(typeof(T)).FieldName;
                writer.SetByteArray(fieldName, IO.FileSerializer.Serialize<T>(Value));
            }
            return base.Write(writer);
        }

        public override string ToString()
        {
            // An empty wrapper prints as empty text.
            if(!IsValid)
                return string.Empty;
            return Value.ToString();
        }
    }
}
