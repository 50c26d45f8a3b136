/*
 * Describes a saved favorite by its name and element type. It can be serialized two ways: to JSON,
 * which writes only Name and Type, and through ISerializable, which also writes a Version.
 * Favorites sort by name alone but are equal only when both name and type match. CompatibleWith
 * maps the element type to a settings class and tests whether a given settings type fits the
 * favorite.
 */
using System;
using System.Runtime.Serialization;
using ArchiCAD.Base;
using ArchiCAD.Metadata;
using ArchiCAD.Model.Settings;
using Newtonsoft.Json;

namespace ArchiCAD.Model.Common
{
    [System.Serializable]
    [JsonObject(MemberSerialization.OptIn)]
    [TypeInformation("AC_Favorite_Type_Name", "AC_Favorite_Type_Description")]
    public sealed class Favorite : IEquatable<Favorite>, IComparable<Favorite>, ISerializable
    {
        #region Favorite

        /// <summary>
        /// Fixed at 1.0.0. Opt-in JSON serialization leaves it out, and only GetObjectData writes
        /// it; the deserialization constructor does not read it back.
        /// </summary>
        public Version Version { get; } = new Version(1, 0, 0);

        [JsonProperty(PropertyName = "Name")]
        public string Name { get; private set; }

        [JsonProperty(PropertyName = "Type")]
        public AC_Elem_Type Type { get; private set; }

        #endregion

        #region CTOR

        public Favorite() { }

        #endregion

        #region Ctor for Deserialization

        /// <summary>
        /// Rebuilds a favorite from ISerializable data. Type was added as the enum value and is
        /// read back as an Int32, then cast.
        /// </summary>
        public Favorite(SerializationInfo info, StreamingContext context)
        {
            Name = info.GetString("Name");
            Type = (AC_Elem_Type)info.GetInt32("Type");
        }

        #endregion

        #region IComparable<Favorite> Members

        /// <summary>
        /// Orders by Name only, so two favorites with the same name but different types compare as
        /// 0 even though Equals returns false for them.
        /// </summary>
        public int CompareTo(Favorite other)
        {
            return Name.CompareTo(other.Name);
        }

        #endregion

        #region IEquatable<Favorite> Members

        public bool Equals(Favorite other)
        {
            if (other == null)
                return false;

            if (ReferenceEquals(this, other))
                return true;

            // Name uses string equality here, so two favorites with null names and the same type
            // count as equal.
            return (Name == other.Name) && (Type == other.Type);
        }

        #endregion

        #region ISerializable

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The keys written here must match the ones read by the deserialization constructor;
            // Version is written but never read there.
            info.AddValue("Version", Version);
            info.AddValue("Name", Name);
            info.AddValue("Type", Type);
        }

        #endregion

        /// <summary>
        /// True when T is the settings class mapped from Type or derives from it. For example, Type
        /// Beam with T = Beam gives true, while T = Wall gives false.
        /// </summary>
        public bool CompatibleWith<T>() where T : ISettings
        {
            switch (Type)
            {
                case AC_Elem_Type.Wall:
                    return typeof(Wall).IsAssignableFrom(typeof(T));
                case AC_Elem_Type.Column:
                    return typeof(Column).IsAssignableFrom(typeof(T));
                case AC_Elem_Type.Beam:
                    return typeof(Beam).IsAssignableFrom(typeof(T));
                case AC_Elem_Type.Window:
                    return typeof(Window).IsAssignableFrom(typeof(T));
                case AC_Elem_Type.Door:
                    return typeof(Door).IsAssignableFrom(typeof(T));
                case AC_Elem_Type.Object:
                    return typeof(ArchiCAD.Model.Settings.Object).IsAssignableFrom(typeof(T));
                case AC_Elem_Type.Slab:
                    return typeof(Slab).IsAssignableFrom(typeof(T));
                case AC_Elem_Type.Roof:
                    return typeof(Roof).IsAssignableFrom(typeof(T));
                case AC_Elem_Type.Mesh:
                    return typeof(Mesh).IsAssignableFrom(typeof(T));
                case AC_Elem_Type.Text:
                    return typeof(Text).IsAssignableFrom(typeof(T));
                case AC_Elem_Type.Zone:
                    return typeof(Zone).IsAssignableFrom(typeof(T));
                case AC_Elem_Type.Hatch:
                    return typeof(Hatch).IsAssignableFrom(typeof(T));
                case AC_Elem_Type.Polyline:
                    return typeof(Polyline).IsAssignableFrom(typeof(T));
                case AC_Elem_Type.Hotlink:
                    return typeof(Hotlink).IsAssignableFrom(typeof(T));
                case AC_Elem_Type.Shell:
                    return typeof(Shell).IsAssignableFrom(typeof(T));
                case AC_Elem_Type.Morph:
                    return typeof(Morph).IsAssignableFrom(typeof(T));
                case AC_Elem_Type.Spline:
                    return typeof(Spline).IsAssignableFrom(typeof(T));
                case AC_Elem_Type.CurtainWall:
                    return typeof(CurtainWall).IsAssignableFrom(typeof(T));
                case AC_Elem_Type.CurtainWall_Scheme:
                    return typeof(CurtainWall_Scheme).IsAssignableFrom(typeof(T));
                case AC_Elem_Type.CurtainWall_Frame:
                    return typeof(CurtainWall_Frame).IsAssignableFrom(typeof(T));
                case AC_Elem_Type.CurtainWall_Panel:
                    return typeof(CurtainWall_Panel).IsAssignableFrom(typeof(T));
            }

            // Element types without a case above are never compatible with any settings type.
            return false;
        }
    }
}
