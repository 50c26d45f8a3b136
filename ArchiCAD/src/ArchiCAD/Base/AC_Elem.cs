/*
 * Base for all elements. It holds the identity, user data, layer and home story references,
 * classification values, property settings and a 3D preview model, and turns that preview into
 * Rhino meshes or breps. At this level the Guid is the only value the copy and serialization
 * constructors restore. GetObjectData writes the Guid with a version entry, and derived overrides
 * call it before adding their own version. Each preview method returns null on any exception.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ArchiCAD.Model;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Model.Common;
using ArchiCAD.Model.Database;
using ArchiCAD.Model.Geometry;
using ArchiCAD.Model.Viewpoints;
using Newtonsoft.Json;
using Rhino.Geometry;

namespace ArchiCAD.Base
{
    [JsonObject(MemberSerialization.OptIn)]
    public abstract class AC_Elem : AC_Item, IAC_Elem
    {
        /// <summary>
        /// The private setter means only the copy and serialization constructors at this level
        /// assign the Guid.
        /// </summary>
        [JsonProperty(PropertyName = "Guid")] public Guid Guid { get; private set; }
        [JsonProperty(PropertyName = "UserData")] public AC_UserData UserData { get; set; }

        [JsonProperty(PropertyName = "Favorite")] protected Favorite Favorite { get; set; }
        /// <summary>
        /// Layer and home story are written as references through the Ref converters under the
        /// LayerId and HomeStory names, not as full objects.
        /// </summary>
        [JsonProperty(PropertyName = "LayerId")]
        [JsonConverter(typeof(ArchiCAD.Json.Converters.Ref<Layer>))]
            protected Ref<Layer> Layer { get; set; }
        [JsonProperty(PropertyName = "HomeStory")]
        [JsonConverter(typeof(ArchiCAD.Json.Converters.Ref<Story>))]
            protected Ref<Story> HomeStory { get; set; }

        [JsonProperty(PropertyName = "IsDeconstructed")] public bool IsDeconstructed { get; private set; }
        [JsonProperty(PropertyName = "Preview")] public Model3D Preview { get; set; }

        /// <summary>
        /// Serialized so that JSON records the concrete element kind. Derived classes override it,
        /// and the base reports None.
        /// </summary>
        [JsonProperty(PropertyName = "Type")] public virtual AC_Elem_Type Type => AC_Elem_Type.None;

        [JsonProperty(PropertyName = "ID")] public string Id { get; set; }
        [JsonProperty(PropertyName = "PositionCategory")] public int? PositionCategory { get; set; }
        [JsonProperty(PropertyName = "RenovationStatus")] public int? RenovationStatus { get; set; }
        [JsonProperty(PropertyName = "StructuralFunction")] public int? StructuralFunction { get; set; }
        [JsonProperty(PropertyName = "Properties")] public PropertySettings PropertySettings { get; set; }

        /// <summary>
        /// Derived classes hide this with `new` instead of overriding it. Inside this class's
        /// GetObjectData the name binds to this property, so each level writes its own version.
        /// </summary>
        public Version Version => new Version(1,0,0);

        protected AC_Elem()
        {
        }

        protected AC_Elem(AC_Elem other)
        {
            Guid = other.Guid;
        }
        protected AC_Elem(SerializationInfo info, StreamingContext context)
        {
            // The key must match the one written in GetObjectData, or deserialization cannot find
            // the Guid.
            Guid = (Guid)info.GetValue("AC_Elem+mGuid", typeof(Guid));
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("AC_Elem+mGuid", Guid);
            info.AddValue("GeneralElement_Version", Version);
        }

        /// <summary>
        /// Nothing is read at this level; derived elements read their own items first.
        /// </summary>
        public virtual bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return true;
        }

        public virtual IEnumerable<MeshPreview> GenerateMeshPreview()
        {
            // Any exception while building from Preview gives null, not an empty sequence, so
            // callers must check for null.
            try
            {
                var g = new PreviewGenerator(Preview);
                return g.GenerateMeshes();
            }
            catch (Exception)
            {
                return null;
            }
        }
        public virtual IEnumerable<Brep> GenerateBrepPreview()
        {
            try
            {
                var g = new PreviewGenerator(Preview);
                return g.GenerateBreps();
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// The surface type number is passed unchanged to the generator, which chooses the matching
        /// breps.
        /// </summary>
        public virtual IEnumerable<Brep> GenerateSurfaceTypeBreps(int surfaceType)
        {
            try
            {
                var g = new PreviewGenerator(Preview);
                return g.GenerateSurfaceTypeBreps(surfaceType);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
