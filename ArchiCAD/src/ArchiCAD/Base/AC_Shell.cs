#region Using directives

using System;
using System.Runtime.Serialization;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

using Rhino.Geometry;

using ArchiCAD.Json.Converters;
using ArchiCAD.Metrics;
using ArchiCAD.Model;
using ArchiCAD.Model.Attributes;
using G = Rhino.Geometry;

#endregion

namespace ArchiCAD.Base
{
    /// <summary>
    /// Based on the AC_Elem class, this class handles shells. Allows to store, process and convert between Rhino.Geometry and ArchiCAD._Object models.
    /// </summary>
    [Serializable, JsonObject(MemberSerialization.OptIn)]
    public abstract class AC_Shell : AC_Elem, IAC_Shell
    {
        #region Properties
        /// <summary>
        /// Abstract and read-only; each subclass fixes its type, and it is still written to JSON as
        /// "SubType".
        /// </summary>
        [JsonProperty(PropertyName = "SubType")]
        public abstract AC_Shell_Type ShellType { get; }

        [JsonProperty(PropertyName = "BasePlane")]
        protected AC_Plane BasePlane { get; set; }

        [JsonProperty(PropertyName = "BuildingMaterialId")]
        [JsonConverter(typeof(Ref<BuildingMaterial>))]
        protected ArchiCAD.Model.Database.Ref<BuildingMaterial> BuildingMaterial { get; set; }

        [JsonProperty(PropertyName = "CompositeId")]
        [JsonConverter(typeof(Ref<Composite>))]
        protected ArchiCAD.Model.Database.Ref<Composite> Composite { get; set; }

        [JsonProperty(PropertyName = "IsFlipped")] protected bool? IsFlipped { get; set; }

        [JsonProperty(PropertyName = "ModelType")] protected AC_Elem_Structure? ModelType { get; set; }

        [JsonProperty(PropertyName = "Thickness")] protected double? Thickness { get; set; }

        public override AC_Elem_Type Type => AC_Elem_Type.Shell;

        /// <summary>
        /// Private, so subclasses declare their own Version; the key "BaseShell_Version" keeps the
        /// two entries apart.
        /// </summary>
        private Version Version => new Version(1, 0, 0);
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="AC_Shell"/> class.
        /// </summary>
        protected AC_Shell() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AC_Shell"/> class. This is a copy constructor.
        /// </summary>
        /// <param name="other"><see cref="AC_Shell"/> to be copied.</param>
        protected AC_Shell(AC_Shell other) : base(other)
        {
        }

        /// <summary>
        /// Called by serialization.
        /// </summary>
        /// <param name="info">SerializationInfo object.</param>
        /// <param name="context">StreamingContext object.</param>
        protected AC_Shell(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
        #endregion

        #region Methods
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // Derived shells must call this before adding their own version key.
            info.AddValue("BaseShell_Version", this.Version);
        }
        #endregion
    }
}
