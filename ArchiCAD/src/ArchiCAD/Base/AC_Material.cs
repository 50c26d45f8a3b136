/*
 * Describes a material attribute with surface, specular and emission colors, transparency, shine,
 * a texture name, an embedded fill pattern and several reflection and attenuation values. Read
 * fills the colors, transparency, shine, texture settings and fill pattern from the "AC_Material"
 * version-1 entries, with the fill pattern reading its own child chunk. It then passes the reader
 * to the base class for name, index and flags. CreateImage paints a solid swatch of the surface
 * color; PreviewImage builds it at 24 by 16 on first access and caches it, and building materials
 * reuse it for their right half. CompareTo orders materials by name.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;

using GH_IO.Serialization;

namespace ArchiCAD.Base
{
    /// <summary>
    ///   <para>Implements a base class for Archicad material attribute.</para>
    /// </summary>
    [DataContract, Serializable]
    public class AC_Material : AC_Attr
    {
        //// Fields

        #region Private

        [DataMember(Name = "AmbientReflection")]
        private double mAmbientReflection;

        [DataMember(Name = "DiffuseReflection")]
        private double mDiffuseReflection;

        [DataMember(Name = "SpecularReflection")]
        private double mSpecularReflection;

        [DataMember(Name = "TransparencyAttenuation")]
        private double mTransparencyAttenuation;

        [DataMember(Name = "EmissionAttenuation")]
        private double mEmissionAttenuation;

        [DataMember(Name = "EmissionColor")]
        private AC_Base_Color mEmissionColor;

        /// <summary>
        /// Read always replaces this with a new instance that reads its own child chunk.
        /// </summary>
        [DataMember(Name = "FillPattern")]
        private AC_FillPattern mFillPattern;

        [DataMember(Name = "HasTexture")]
        private bool mHasTexture;

        [DataMember(Name = "Shine")]
        private double mShine;

        [DataMember(Name = "SpecularColor")]
        private AC_Base_Color mSpecularColor;

        /// <summary>
        /// This is the only color CreateImage uses; the whole swatch is filled with it.
        /// </summary>
        [DataMember(Name = "SurfaceColor")]
        private AC_Base_Color mSurfaceColor;

        [DataMember(Name = "TextureName")]
        private string mTextureName;

        /// <summary>
        /// Kept as a double, but Read narrows a 32-bit integer to short before storing it, as it
        /// does for mShine.
        /// </summary>
        [DataMember(Name = "Transparency")]
        private double mTransparency;

        private readonly Version mVersion;

        #endregion

        //// Properties

        #region Public

        /// <summary>
        ///   <para>Gets ambient reflection value of material.</para>
        /// </summary>
        public double AmbientReflection
        {
            get { return (mAmbientReflection); }
        }

        /// <summary>
        ///   <para>Gets diffuse reflection value of material.</para>
        /// </summary>
        public double DiffuseReflection
        {
            get { return (mDiffuseReflection); }
        }

        /// <summary>
        ///   <para>Gets specular reflection value of material.</para>
        /// </summary>
        public double SpecularReflection
        {
            get { return (mSpecularReflection); }
        }

        /// <summary>
        ///   <para>Gets property value of material.</para>
        /// </summary>
        public double TransparencyAttenuation
        {
            get { return (mTransparencyAttenuation); }
        }

        /// <summary>
        ///   <para>Gets property value of material.</para>
        /// </summary>
        public double EmissionAttenuation
        {
            get { return (mEmissionAttenuation); }
        }

        /// <summary>
        ///   <para>Gets color of material emission.</para>
        /// </summary>
        public AC_Base_Color EmissionColor
        {
            get { return mEmissionColor; }
        }

        /// <summary>
        ///   <para>Gets fill pattern.</para>
        /// </summary>
        public AC_FillPattern FillPattern
        {
            get { return mFillPattern; }
        }

        /// <summary>
        ///   <para>Checks if material contains texture image.</para>
        /// </summary>
        public bool HasTexture
        {
            get { return mHasTexture; }
        }

        /// <summary>
        ///   <para>Gets preview image of building material.</para>
        /// </summary>
        public override Bitmap PreviewImage
        {
            get { return mPreviewImage ?? (mPreviewImage = CreateImage(24, 16)); }
        }

        /// <summary>
        ///   <para>Gets preview text of building material.</para>
        /// </summary>
        public override string PreviewText
        {
            get { return string.Empty; }
        }

        /// <summary>
        ///   <para>Gets property value of material.</para>
        /// </summary>
        public double Shine
        {
            get { return (mShine); }
        }

        /// <summary>
        ///   <para>Gets material specular color.</para>
        /// </summary>
        public AC_Base_Color SpecularColor
        {
            get { return mSpecularColor; }
        }

        /// <summary>
        ///   <para>Gets material surface color.</para>
        /// </summary>
        public AC_Base_Color SurfaceColor
        {
            get { return mSurfaceColor; }
        }

        /// <summary>
        ///   <para>Gets name of material texture.</para>
        /// </summary>
        public string TextureName
        {
            get { return mTextureName; }
        }

        /// <summary>
        ///   <para>Gets material transparency level.</para>
        /// </summary>
        public double Transparency
        {
            get { return (mTransparency); }
        }

        /// <summary>
        ///   <para>Gets version of material library.</para>
        /// </summary>
        public Version Version
        {
            get { return mVersion; }
        }

        #endregion

        //// Constructor

        #region Public

        /// <summary>
        ///   <para>Constructor.</para>
        /// </summary>
        public AC_Material()
        {
            mType = AC_Attr_Type.AC_Material;
            mVersion = new Version(2, 0, 0);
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
        /// Orders by name with the culture-sensitive string.CompareTo instead of by index. A null
        /// name on this instance throws, while a null name on the other sorts before it.
        /// </summary>
        public override int CompareTo(AC_Attr other)
        {
            return mName.CompareTo(other.Name);
        }

        /// <summary>
        /// Ignores color and useFrame. It fills the whole bitmap with the surface color and
        /// outlines it with a black rectangle of width - 1 by height - 1. For 24 by 16, the outline
        /// runs along columns 0 and 23 and rows 0 and 15, so it stays inside the bitmap.
        /// </summary>
        public override Bitmap CreateImage(int width, int height, Color? color = default(Color?), bool useFrame = false)
        {
            Bitmap image = new Bitmap(width, height);
            using (Graphics context = Graphics.FromImage(image))
            {
                using (Brush brush = new SolidBrush(mSurfaceColor.Color))
                {
                    context.FillRectangle(brush, 0, 0, image.Width, image.Height);
                    context.DrawRectangle(new Pen(Color.Black), new Rectangle(0, 0, width - 1, height - 1));
                }
            }
            return image;
        }

        /// <summary>
        /// Reads the fill pattern, colors, transparency, shine and texture settings from the
        /// "AC_Material" version-1 entries, then defers to base.Read with the same reader. A
        /// NullReferenceException stops the remaining assignments but is swallowed, so base.Read
        /// still runs. Other exceptions, such as the one for an unsupported version, propagate.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                GH_IO.Types.GH_Version version = reader.GetVersion("AC_Material");

                switch (version.major)
                {
                    case 1:
                        mFillPattern = new AC_FillPattern();
                        // If the chunk lookup yields null, the nested Read swallows the resulting
                        // NullReferenceException and the fill pattern keeps its defaults instead
                        // of failing the whole material.
                        mFillPattern.Read(reader.FindChunk("AC_Material_FillPattern"));
                        // GetDrawingColor yields a System.Drawing.Color, which the explicit cast
                        // converts to AC_Base_Color; the specular and emission colors follow the
                        // same path.
                        mSurfaceColor = (AC_Base_Color)reader.GetDrawingColor("AC_Material_SurfaceColor");
                        mSpecularColor = (AC_Base_Color)reader.GetDrawingColor("AC_Material_SpecularColor");
                        mEmissionColor = (AC_Base_Color)reader.GetDrawingColor("AC_Material_EmissionColor");
                        // The integer is narrowed to short before widening to double, so values in
                        // the short range pass unchanged, while a stored 70000 would wrap to 4464.
                        mTransparency = (short) reader.GetInt32("AC_Material_Transparency");
                        mShine = (short) reader.GetInt32("AC_Material_Shine");
                        mHasTexture = reader.GetBoolean("AC_Material_HasTexture");
                        mTextureName = reader.GetString("AC_Material_TextureName");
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
