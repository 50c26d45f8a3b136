/*
 * Describes a profile attribute made of contour polylines, plus flags saying whether it applies to
 * walls, beams or columns, a component type and stretch settings. Read rebuilds the polyline list
 * from a count and indexed child chunks and reads the usage and stretch flags. The base class then
 * reads name, index and flags. ProfileSize measures the union of the contours' bounding boxes, and
 * PreviewImage lines up one icon per usage. CreateImage rescales the stored image when one is
 * present, and CompareTo orders profiles by name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;

using GH_IO.Serialization;
using Rhino.Geometry;

using ArchiCAD.Resources;

namespace ArchiCAD.Base
{
    /// <summary>
    ///   <para>Implements a class for Archicad profile.</para>
    /// </summary>
    [DataContract, Serializable]
    public class AC_Profile : AC_Attr
    {
        //// Fields

        #region Public

        public enum Selector_Flag
        {
            /// <summary>
            /// The values are distinct powers of two, so several can be combined with bitwise OR in
            /// SelectorFlags.
            /// </summary>
            WallType = 1,
            ColumnType = 2,
            BeamType = 4
        }
        #endregion

        #region Private

        private readonly Version mVersion;

        /// <summary>
        /// This field has no DataMember attribute, so data-contract serialization skips it, and
        /// Read does not touch it; only the setter changes it.
        /// </summary>
        private short mSelectorFlags;

        [DataMember(Name = "ComponentType")]
        private short mComponentType;

        [DataMember(Name = "HorizontalStretch")]
        private bool mHorizontalStretch;

        [DataMember(Name = "Image")]
        private readonly Bitmap mImage;

        [DataMember(Name = "IsBeam")]
        private bool mIsBeam;

        [DataMember(Name = "IsColumn")]
        private bool mIsColumn;

        [DataMember(Name = "IsWall")]
        private bool mIsWall;

        [DataMember(Name = "Polylines")]
        private List<AC_PolylineCurve> mPolylines;

        [DataMember(Name = "VerticalStretch")]
        private bool mVerticalStretch;
        #endregion

        //// Properties

        #region Public

        public short SelectorFlags
        {
            get { return mSelectorFlags; }
            set { mSelectorFlags = value; }
        }

        public short ComponentType
        {
            get { return mComponentType; }
        }

        public bool HorizontalStretch
        {
            get { return mHorizontalStretch; }
        }

        public Bitmap Image
        {
            get { return mImage; }
        }

        public bool IsBeam
        {
            get { return mIsBeam; }
        }

        public bool IsColumn
        {
            get { return mIsColumn; }
        }

        public bool IsWall
        {
            get { return mIsWall; }
        }

        public List<AC_PolylineCurve> Polylines
        {
            get { return mPolylines; }
        }

        /// <summary>
        ///   <para>Gets preview image of profile attribute.</para>
        /// </summary>
        public override Bitmap PreviewImage
        {
            get { return mPreviewImage ?? (mPreviewImage = CreateAttributePreview()); }
        }

        /// <summary>
        ///   <para>Gets preview text of profile attribute.</para>
        /// </summary>
        public override string PreviewText
        {
            get { return Name; }
        }

        /// <summary>
        ///   <para>Gets imaginary profile size according to contours' sizes.</para>
        /// </summary>
        public SizeF ProfileSize
        {
            // Merges every contour's box into one and reports its X and Y extent, ignoring Z. For
            // contours spanning X 0 to 2 and 3 to 5, both over Y 0 to 4, the result is 5 by 4.
            // GetBoundingBox(false) asks Rhino for a fast estimate rather than a tight box.
            get
            {
                BoundingBox bbox = BoundingBox.Empty;
                if (mPolylines != null)
                {
                    foreach (AC_PolylineCurve polyline in mPolylines)
                    {
                        bbox.Union(polyline.ContourCurve.GetBoundingBox(false));
                    }
                }

                Point3d box = bbox.Max;
                return new SizeF((float) (box.X - bbox.Min.X), (float) (bbox.Max.Y - bbox.Min.Y));
            }
        }

        public bool VerticalStretch
        {
            get { return mVerticalStretch; }
        }

        public Version Version
        {
            get { return mVersion; }
        }

        #endregion


        //// Constructor

        #region Public

        public AC_Profile()
        {
            mType = AC_Attr_Type.AC_Profile;
            mVersion = new Version(2, 0, 0);
        }

        #endregion

        //// Methods

        #region Protected

        protected override void CollectRuntimeMessages()
        {
        }

        public override int CompareTo(AC_Attr other)
        {
            return mName.CompareTo(other.Name);
        }

        /// <summary>
        /// The width adds each applicable icon plus padding: 3 after wall and beam, 1 after column.
        /// The height comes from the wall icon alone. Icons are drawn from x 1 in the order wall,
        /// column, beam, each followed by a 2-pixel gap. With no usage set, the width stays 0 and
        /// null is returned, so PreviewImage stays null and this runs again on the next access.
        /// </summary>
        private Bitmap CreateAttributePreview()
        {
            int height = ImageResources.Input_Param_Wall.Height;
            int width = 0;

            width += mIsWall ? ImageResources.Input_Param_Wall.Width + 3 : 0;
            width += mIsBeam ? ImageResources.Input_Param_Beam.Width + 3 : 0;
            width += mIsColumn ? ImageResources.Input_Param_Colu.Width + 1 : 0;

            if (width != 0)
            {
                Bitmap target = new Bitmap(width, height);
                using (Graphics context = Graphics.FromImage(target))
                {
                    int offset = 1;

                    if (mIsWall)
                    {
                        context.DrawImage(ImageResources.Input_Param_Wall, new System.Drawing.Point(offset, 0));
                        offset += ImageResources.Input_Param_Wall.Width + 2;
                    }
                    if (mIsColumn)
                    {
                        context.DrawImage(ImageResources.Input_Param_Colu, new System.Drawing.Point(offset, 0));
                        offset += ImageResources.Input_Param_Colu.Width + 2;
                    }
                    if (mIsBeam)
                    {
                        context.DrawImage(ImageResources.Input_Param_Beam, new System.Drawing.Point(offset, 0));
                    }
                }
                return target;
            }
            return null;
        }

        #endregion

        #region Public

        /// <summary>
        /// Scales mImage into a new bitmap of the requested size. Without an image it returns a
        /// blank bitmap of that size. The color and frame arguments are ignored.
        /// </summary>
        public override Bitmap CreateImage(int width, int height, Color? color = null, bool useFrame = false)
        {
            if (mImage != null)
            {
                return new Bitmap(mImage, new Size(width, height));
            }
            return new Bitmap(width, height);
        }
        /// <summary>
        /// Reads the polyline count first and then that many chunks named "AC_Profile_Polylines"
        /// with indices 0 to count - 1. A count of 0 gives an empty list, and each call replaces
        /// the list rather than appending to it. The usage and stretch flags follow, and base.Read
        /// runs last with the same reader.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                GH_IO.Types.GH_Version version = reader.GetVersion("AC_Profile");

                switch (version.major)
                {
                    case 1:
                        mPolylines = new List<AC_PolylineCurve>();
                        int count = reader.GetInt32("AC_Profile_PolylineCount");
                        for (int i = 0; i < count; i++)
                        {
                            AC_PolylineCurve item = new AC_PolylineCurve();
                            item.Read(reader.FindChunk("AC_Profile_Polylines", i));
                            mPolylines.Add(item);
                        }
                        mIsWall = reader.GetBoolean("AC_Profile_WallType");
                        mIsBeam = reader.GetBoolean("AC_Profile_BeamType");
                        mIsColumn = reader.GetBoolean("AC_Profile_ColumnType");
                        // Stored in the file as a 32-bit integer and narrowed to short here.
                        mComponentType = (short) reader.GetInt32("AC_Profile_ComponentType");
                        mVerticalStretch = reader.GetBoolean("AC_Profile_VerticalStretch");
                        mHorizontalStretch = reader.GetBoolean("AC_Profile_HorizontalStretch");
                        break;

                    default:
                        throw new ArgumentException("Unsupported version.");
                }
            }
            catch (Exception ex)
            {
                if (ex.GetType() != typeof(NullReferenceException))
                {
                    throw;
                }
            }
            return base.Read(reader);
        }

        #endregion
    }
}
