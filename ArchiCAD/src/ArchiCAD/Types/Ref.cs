/*
 * Wraps a database reference to a model object of type T as Grasshopper data, taking display names
 * and storage key from attributes on T. It can be built or cast from a T or from a reference
 * directly; a bare T becomes a reference through a conversion the reference type supplies. Read
 * and Write return false for types not marked serializable. Otherwise they store the reference as
 * a blob under the field name from T's SerializableAttribute.
 */
using System;
using Model = ArchiCAD.Model;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using Metadata = ArchiCAD.Metadata;
using ArchiCAD.Resources;

namespace ArchiCAD.Types
{
    public sealed class Ref<T> : GH_Goo<Model.Database.Ref<T>> where T : class, Model.Database.IObject
    {
        public override string TypeDescription => Metadata.AttributeAccessor.Get<Metadata.TypeInformationAttribute>(typeof(T))?.Description;
        public override string TypeName => Metadata.AttributeAccessor.Get<Metadata.TypeInformationAttribute>(typeof(T))?.Name;
        public override bool IsValid => Value != null;
        public Ref() : base()
        {
        }

        public Ref(T data) : base(data)
        {
        }

        public Ref(Model.Database.Ref<T> dataRef) : base(dataRef)
        {
        }

        #region GH_Goo interface
        public override bool CastFrom(object source)
        {
            if (source is T)
            {
                Value = (T)source;
                return true;
            }
            if (source is Model.Database.Ref<T>)
            {
                Value = (Model.Database.Ref<T>)source;
                return true;
            }
            return base.CastFrom(source);
        }

        public override IGH_Goo Duplicate()
        {
            // The duplicate holds the same reference object.
            return new Ref<T>(Value);
        }

        #endregion

        #region ISerializable interface
        public override bool Read(GH_IReader reader)
        {
            if (!Metadata.AttributeAccessor.IsSerializable(typeof(T)))
            {
                return false;
            }
            try
            {
                // The key comes from T, not from the reference type, so it matches the one Write
                // uses for the same T.
                string fieldName = Metadata.AttributeAccessor.Get<Metadata.SerializableAttribute>(typeof(T)).FieldName;
                Value = IO.FileSerializer.Deserialize<Model.Database.Ref<T>>(reader.GetByteArray(fieldName));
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
                writer.SetByteArray(fieldName, IO.FileSerializer.Serialize<Model.Database.Ref<T>>(Value));
            }
            return base.Write(writer);
        }
        #endregion
        public override string ToString()
        {
            // An empty wrapper prints as empty text; otherwise the reference's own text is used.
            if (!IsValid)
                return string.Empty;
            return Value.ToString();
        }
    }
}
