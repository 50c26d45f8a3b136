/*
 * Models a building material attribute that combines a fill pattern, a surface material and a cut
 * fill pen, and draws a two-part preview from them. Read restores the ID, fill pattern and
 * material from the "AC_BuildingMaterial" entries, with each nested attribute reading its own
 * child chunk. The same reader then goes to the base class for name, index and flags. PreviewImage
 * builds a 32 by 16 image through CreateImage on first access and reuses it afterwards.
 * CreateImage hands each half to the fill pattern or material renderer and draws an empty frame
 * where either one is null.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;

using GH_IO.Serialization;

namespace ArchiCAD.Base
{
    /// <summary>
    ///   <para>Implements a base class for Archicad building material attribute.</para>
    /// </summary>
    [DataContract, Serializable]
    public sealed class AC_BuildingMaterial : AC_Attr
    {
        //// Fields

        #region Private

        [DataMember(Name = "FillPattern")]
        private AC_FillPattern mFillPattern;

        [DataMember(Name = "Id")]
        private string mId;

        [DataMember(Name = "Material")]
        private AC_Material mMaterial;

        /// <summary>
        /// The pen's color tints the fill pattern half of the preview; when there is no pen the
        /// pattern is drawn in black.
        /// </summary>
        [DataMember(Name = "CutFillPen")]
        private AC_Pen mCutFillPen;

        [DataMember(Name = "Priority")]
        private int mPriority;

        private readonly Version mVersion;

        #endregion

        //// Properties

        #region Public

        /// <summary>
        ///   <para>Gets fill pattern.</para>
        /// </summary>
        public AC_FillPattern FillPattern
        {
            get { return mFillPattern; }
        }

        /// <summary>
        ///   <para>Gets building material ID.</para>
        /// </summary>
        public string Id
        {
            get { return mId; }
        }

        /// <summary>
        ///   <para>Gets building material.</para>
        /// </summary>
        public AC_Material Material
        {
            get { return mMaterial; }
        }

        /// <summary>
        ///   <para>Gets cut fill pen.</para>
        /// </summary>
        public AC_Pen CutFillPen
        {
            get { return mCutFillPen; }
        }

        /// <summary>
        ///   <para>Gets preview image of building material.</para>
        /// </summary>
        public override Bitmap PreviewImage
        {
            get { return mPreviewImage ?? (mPreviewImage = CreateImage(32, 16)); }
        }

        /// <summary>
        ///   <para>Gets preview text of building material.</para>
        /// </summary>
        public override string PreviewText
        {
            get { return string.Empty; }
        }

        /// <summary>
        ///   <para>Gets building material priority.</para>
        /// </summary>
        public int Priority
        {
            get { return mPriority; }
        }

        /// <summary>
        ///   <para>Gets version of building material library.</para>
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
        public AC_BuildingMaterial()
        {
            mType = AC_Attr_Type.AC_BuildingMat;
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
        /// Splits the target into two halves, with the fill pattern on the left and the material on
        /// the right, each rendered 2 pixels narrower than half so a gap separates them. For width
        /// 32 and height 16, both parts are 14 by 16, the pattern sits at x 0 and the material at x
        /// 16. The color and useFrame arguments are not used here.
        /// </summary>
        public override Bitmap CreateImage(int width, int height, Color? color = default(Color?), bool useFrame = false)
        {
            Bitmap pattern = mFillPattern != null ? mFillPattern.CreateImage(width / 2 - 2, height, (Color) (mCutFillPen != null ? mCutFillPen.Color : new AC_Base_Color(Color.Black))) : null;
            Bitmap material = mMaterial != null ? mMaterial.CreateImage(width / 2 - 2, height) : null;

            Bitmap target = new Bitmap(width, height);
            using (Graphics context = Graphics.FromImage(target))
            {
                if (pattern != null)
                {
                    context.DrawImage(pattern, new Point(0, 0));
                }
                else
                {
                    // The fallback outline is width / 2 - 3 wide, so for width 32 it covers
                    // columns 0 to 13, the same 14 columns a rendered pattern would fill.
                    context.DrawRectangle(new Pen(Color.Black), new Rectangle(0, 0, width / 2 - 3, height - 1));
                }

                if (material != null)
                {
                    context.DrawImage(material, new Point(width / 2, 0));
                }
                else
                {
                    // Same fallback for the material half, starting at x = width / 2 so it lines
                    // up with where a rendered material would be drawn.
                    context.DrawRectangle(new Pen(Color.Black), new Rectangle(width / 2, 0, width / 2 - 3, height - 1));
                }
            }
            return target;
        }

        /// <summary>
        /// Subclass fields are read first from the "AC_BuildingMaterial" version, and base.Read
        /// then reads the shared fields from the same reader. A NullReferenceException is
        /// swallowed, which keeps any fields already assigned and still runs base.Read. Any other
        /// exception propagates, including the ArgumentException for a major version other than 1.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                GH_IO.Types.GH_Version version = reader.GetVersion("AC_BuildingMaterial");

                switch (version.major)
                {
                    case 1:
                        mId = reader.GetString("AC_BuildingMaterial_Id");
                        // A fresh instance is created before each nested Read so that the child
                        // attribute fills its own fields from its chunk. If the chunk lookup
                        // yields null, the nested Read's own catch absorbs the resulting
                        // NullReferenceException and the child keeps its defaults.
                        mFillPattern = new AC_FillPattern();
                        mFillPattern.Read(reader.FindChunk("AC_BuildingMaterial_FillPattern"));
                        mMaterial = new AC_Material();
                        mMaterial.Read(reader.FindChunk("AC_BuildingMaterial_Material"));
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
