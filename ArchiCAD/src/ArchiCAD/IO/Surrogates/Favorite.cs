/*
 * A serialization surrogate that reads an older stored Favorite and rebuilds it as a
 * Model.Common.Favorite, and it refuses to write the old form. SetObjectData renames the old
 * fields and turns the stored settings type into an AC_Elem_Type through ConvertToElemType. It
 * then hands the result to the Favorite serialization constructor.
 */
using ArchiCAD.Base;
using ArchiCAD.Model.Common;
using ArchiCAD.Types;
using System;
using System.Runtime.Serialization;

namespace ArchiCAD.IO.Surrogates
{
    internal class Favorite : ISerializationSurrogate
    {
        public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
        {
            throw new NotSupportedException("Saving to previous versions is not supported!");
        }
        public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
        {
            try
            {
                // A fresh SerializationInfo is built because the target constructor reads the
                // names Version, Name and Type, not the old mName and mType. The object returned
                // here becomes the result, and the obj argument is not used.
                SerializationInfo newInfo = new SerializationInfo(typeof(Model.Common.Favorite), new FormatterConverter());
                newInfo.AddValue("Version", new System.Version(1, 0, 0));
                newInfo.AddValue("Name", info.GetString("mName"));
                newInfo.AddValue("Type", ConvertToElemType((System.Type)info.GetValue("mType", typeof(System.Type))));
                return new Model.Common.Favorite(newInfo, context);
            }
            catch (Exception)
            {
                // Any read or conversion error, such as a missing field, yields null instead of
                // propagating.
                return null;
            }
        }
        /// <summary>
        /// Types are compared for exact equality. A subclass of a listed settings type, a null type
        /// or any other type therefore maps to AC_Elem_Type.None.
        /// </summary>
        private AC_Elem_Type ConvertToElemType(System.Type type)
        {
            if (typeof(AC_Beam_Settings) == type) return AC_Elem_Type.Beam;
            if (typeof(AC_Column_Settings) == type) return AC_Elem_Type.Column;
            if (typeof(AC_CurtainWall_Settings) == type) return AC_Elem_Type.CurtainWall;
            if (typeof(AC_CurtainWall_Frame_Settings) == type) return AC_Elem_Type.CurtainWall_Frame;
            if (typeof(AC_CurtainWall_Panel_Settings) == type) return AC_Elem_Type.CurtainWall_Panel;
            if (typeof(AC_CurtainWall_Scheme_Settings) == type) return AC_Elem_Type.CurtainWall_Scheme;
            if (typeof(AC_Door_Settings) == type) return AC_Elem_Type.Door;
            if (typeof(AC_Hatch_Settings) == type) return AC_Elem_Type.Hatch;
            if (typeof(AC_Mesh_Settings) == type) return AC_Elem_Type.Mesh;
            if (typeof(AC_Morph_Settings) == type) return AC_Elem_Type.Morph;
            if (typeof(AC_Object_Settings) == type) return AC_Elem_Type.Object;
            if (typeof(AC_Polyline_Settings) == type) return AC_Elem_Type.Polyline;
            if (typeof(AC_Roof_Settings) == type) return AC_Elem_Type.Roof;
            if (typeof(AC_Shell_Settings) == type) return AC_Elem_Type.Shell;
            if (typeof(AC_Slab_Settings) == type) return AC_Elem_Type.Slab;
            if (typeof(AC_Spline_Settings) == type) return AC_Elem_Type.Spline;
            if (typeof(AC_Text_Settings) == type) return AC_Elem_Type.Text;
            if (typeof(AC_Wall_Settings) == type) return AC_Elem_Type.Wall;
            if (typeof(AC_Window_Settings) == type) return AC_Elem_Type.Window;
            if (typeof(AC_Zone_Settings) == type) return AC_Elem_Type.Zone;
            else return AC_Elem_Type.None;
        }
    }
}
