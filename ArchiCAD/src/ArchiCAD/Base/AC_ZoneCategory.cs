/*
 * Holds a zone category attribute with a color, a category code and an identifier string. Its own
 * CompareTo sorts categories by code and then by name. CreateImage paints a solid swatch of the
 * category color with a black outline. Read accepts only the version-1 "AC_ZoneCategory" entry
 * before the base class reads name, index and flags.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;

using GH_IO.Serialization;
using Rhino.Geometry;

namespace ArchiCAD.Base
{
    [DataContract, Serializable]
    public sealed class AC_ZoneCategory : AC_Attr, IComparable<AC_ZoneCategory>
    {
        //// Fields

        #region Private

        [DataMember(Name = "Color")]
        private AC_Base_Color mColor;

        [DataMember(Name = "CategoryCode")]
        private string mCategoryCode;

        [DataMember(Name = "OwnUnID")]
        private string mOwnUnID;

        private readonly Version mVersion;

        #endregion

        //// Properties

        #region Public

        public AC_Base_Color Color
        {
            get { return mColor; }
        }

        public string CategoryCode
        {
            get { return mCategoryCode; }
        }

        public string OwnUnID
        {
            get { return mOwnUnID; }
        }

        /// <summary>
        /// Builds nothing here and returns whatever the field holds, null included.
        /// </summary>
        public override Bitmap PreviewImage
        {
            get { return mPreviewImage; }
        }

        public override string PreviewText
        {
            get { return mName; }
        }

        public Version Version
        {
            get { return mVersion; }
        }
        #endregion

        //// Constructor

        #region Public

        public AC_ZoneCategory()
        {
            mType = AC_Attr_Type.AC_ZoneCategory;
            mVersion = new Version(1, 0, 0);
        }
        #endregion

        //// Methods

        #region Protected

        protected override void CollectRuntimeMessages()
        {
        }
        #endregion

        #region Public

        /// <summary>
        /// This overload applies when both sides are typed as AC_ZoneCategory; through an AC_Attr
        /// reference, the base comparison by index is used instead. When two codes are both "B",
        /// the names decide, so "Hall" sorts before "Kitchen". A null code or name on this instance
        /// throws.
        /// </summary>
        public int CompareTo(AC_ZoneCategory other)
        {
            int result = mCategoryCode.CompareTo(other.mCategoryCode);

            if (result != 0)
            {
                return result;
            }

            return mName.CompareTo(other.mName);
        }

        /// <summary>
        /// Works like the material swatch: it fills the bitmap with mColor and outlines it at width
        /// - 1 by height - 1. The color and useFrame arguments are ignored.
        /// </summary>
        public override Bitmap CreateImage(int width, int height, System.Drawing.Color? color = null, bool useFrame = false)
        {
            Bitmap image = new Bitmap(width, height);
            using (Graphics context = Graphics.FromImage(image))
            {
                using (Brush brush = new SolidBrush(mColor.Color))
                {
                    context.FillRectangle(brush, 0, 0, image.Width, image.Height);
                    context.DrawRectangle(new Pen(System.Drawing.Color.Black), new Rectangle(0, 0, width - 1, height - 1));
                }
            }
            return image;
        }

        /// <summary>
        /// Version 1 holds no zone-specific fields. Only a NullReferenceException is swallowed
        /// before base.Read; any other exception propagates.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                GH_IO.Types.GH_Version version = reader.GetVersion("AC_ZoneCategory");

                switch (version.major)
                {
                    case 1:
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
