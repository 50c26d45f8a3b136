/*
 * Describes a curtain wall layout: vertical and horizontal pattern lengths, a list of crossing
 * flags, the frame and panel classes it uses, two single frame numbers and four integer lists for
 * crossings, vertical frames, horizontal frames and panels. The settings constructor converts each
 * length with ConvertToAc and wraps each frame and panel class in its ArchiCAD-side type. The copy
 * constructor fills fresh lists from another scheme. GetObjectData chains to AC_Elem and then adds
 * the scheme's own version entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace ArchiCAD.Base
{
    [Serializable]
    [JsonObject(MemberSerialization.OptIn)]
    public sealed class AC_CurtainWall_Scheme : AC_Elem
    {
        public AC_CurtainWall_Scheme()
        {
        }

        public AC_CurtainWall_Scheme(AC_CurtainWall_Scheme other) : base(other)
        {
            // AddRange copies the elements into this instance's own lists, which the property
            // initializers create. Adding to or removing from the other scheme's lists later does
            // not affect this one, but the frame and panel class objects are the same references
            // in both schemes.
            VerticalPattern.AddRange(other.VerticalPattern);
            HorizontalPattern.AddRange(other.HorizontalPattern);
            CrossingPattern.AddRange(other.CrossingPattern);
            FrameClasses.AddRange(other.FrameClasses);
            PanelClasses.AddRange(other.PanelClasses);
            BoundaryFrame = other.BoundaryFrame;
            CornerFrame = other.CornerFrame;
            CrossingFrames.AddRange(other.CrossingFrames);
            VerticalFrames.AddRange(other.VerticalFrames);
            HorizontalFrames.AddRange(other.HorizontalFrames);
            Panels.AddRange(other.Panels);
        }

        public AC_CurtainWall_Scheme(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Every list is created at declaration, so each constructor, including the parameterless
        /// and serialization ones, starts with empty lists that AddRange can append to without a
        /// null check.
        /// </summary>
        [JsonProperty(PropertyName = "VerticalPattern")] private List<double> VerticalPattern { get; set; } = new List<double>();
        [JsonProperty(PropertyName = "HorizontalPattern")] private List<double> HorizontalPattern { get; set; } = new List<double>();
        [JsonProperty(PropertyName = "CrossingPattern")] private List<bool> CrossingPattern { get; set; } = new List<bool>();
        [JsonProperty(PropertyName = "FrameClasses")] private List<AC_CurtainWall_Frame> FrameClasses { get; set; } = new List<AC_CurtainWall_Frame>();
        [JsonProperty(PropertyName = "PanelClasses")] private List<AC_CurtainWall_Panel> PanelClasses { get; set; } = new List<AC_CurtainWall_Panel>();
        /// <summary>
        /// Unlike the list members, BoundaryFrame and CornerFrame are single integers that are
        /// copied as plain values.
        /// </summary>
        [JsonProperty(PropertyName = "BoundaryFrame")] private int BoundaryFrame { get; set; }
        [JsonProperty(PropertyName = "CornerFrame")] private int CornerFrame { get; set; }
        [JsonProperty(PropertyName = "CrossingFrames")] private List<int> CrossingFrames { get; set; } = new List<int>();
        [JsonProperty(PropertyName = "VerticalFrames")] private List<int> VerticalFrames { get; set; } = new List<int>();
        [JsonProperty(PropertyName = "HorizontalFrames")] private List<int> HorizontalFrames { get; set; } = new List<int>();
        [JsonProperty(PropertyName = "Panels")] private List<int> Panels { get; set; } = new List<int>();

        /// <summary>
        /// Hides the base Version with `new`. Inside this class's GetObjectData the scheme's
        /// version is written under its own key.
        /// </summary>
        public new Version Version
        {
            get
            {
                return new Version(1,0,0);
            }
        }

        public AC_CurtainWall_Scheme(ArchiCAD.Model.Settings.CurtainWall_Scheme settings)
        {
            // Each length is converted separately and keeps its position. A pattern of three
            // lengths becomes three converted lengths in the same order.
            VerticalPattern.AddRange(settings.VerticalPattern.Select(d => AC_Utility.Geometry.ConvertToAc(d)));
            HorizontalPattern.AddRange(settings.HorizontalPattern.Select(d => AC_Utility.Geometry.ConvertToAc(d)));
            // Crossing flags and the four integer lists are taken over unchanged, with no
            // conversion.
            CrossingPattern.AddRange(settings.CrossingPattern);
            // Each settings frame and panel is wrapped in a new ArchiCAD-side object, so the
            // scheme holds those wrappers rather than the settings instances.
            FrameClasses.AddRange(settings.FrameClasses.Select(frame => new AC_CurtainWall_Frame(frame)));
            PanelClasses.AddRange(settings.PanelClasses.Select(panel=>new AC_CurtainWall_Panel(panel)));
            BoundaryFrame = settings.BoundaryFrame;
            CornerFrame = settings.CornerFrame;
            CrossingFrames.AddRange(settings.CrossingFrames);
            VerticalFrames.AddRange(settings.VerticalFrames);
            HorizontalFrames.AddRange(settings.HorizontalFrames);
            Panels.AddRange(settings.Panels);
            // Of the inherited element state, the settings constructor sets only Favorite.
            Favorite = settings.Favorite;
        }
        /// <summary>
        /// A null settings object maps to null, matching the panel conversion.
        /// </summary>
        public static implicit operator AC_CurtainWall_Scheme(ArchiCAD.Model.Settings.CurtainWall_Scheme settings)
        {
            return settings != null ? new AC_CurtainWall_Scheme(settings) : null;
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("CurtainWallScheme_Version", Version);
        }
    }
}
