#region Using directives

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Newtonsoft.Json;

using ArchiCAD.Model;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Model.Settings;

#endregion

namespace ArchiCAD.Base
{
    /// <summary>
    /// Based on the AC_Elem class, this class handles Beam and Column objects. Allows to store, process, and convert between Rhino.Geometry and ArchiCAD._Object models.
    /// </summary>
    [Serializable, JsonObject(MemberSerialization.OptIn)]
    public abstract class AC_ProfiledElem : AC_Elem
    {
        #region Properties
        /// <summary>
        /// Shared by beams and columns; the profile id and its parameter list travel together in
        /// JSON.
        /// </summary>
        [JsonProperty(PropertyName = "ProfileId")]
        public ObjectId ProfileId { get; set; }

        [JsonProperty(PropertyName = "Parameters")]
        public List<ProfileParameter> ProfileModifiers { get; set; }

        public Version Version => new Version(1, 0, 0);
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="AC_ProfiledElem"/> class.
        /// </summary>
        protected AC_ProfiledElem() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AC_ProfiledElem"/> class. This is a copy constructor.
        /// </summary>
        /// <param name="other"><see cref="AC_ProfiledElem"/> to be copied.</param>
        protected AC_ProfiledElem(AC_ProfiledElem other) : base(other)
        {
            this.ProfileId = other.ProfileId;
            this.ProfileModifiers = other.ProfileModifiers == null ? null : new List<ProfileParameter>(other.ProfileModifiers);
        }

        /// <summary>
        /// Called by serialization.
        /// </summary>
        /// <param name="info">SerializationInfo object.</param>
        /// <param name="context">StreamingContext object.</param>
        protected AC_ProfiledElem(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Adds this level's version after the base data; derived classes call this first and then
        /// add their own key.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("ProfiledElement_Version", this.Version);
        }
        #endregion
    }
}
