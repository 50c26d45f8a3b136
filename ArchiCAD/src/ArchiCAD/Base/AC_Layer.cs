/*
 * Holds a layer attribute whose whole state lives in the flag bits loaded by the base class, and
 * shows that state as a pair of status icons. IsHidden, IsLocked and IsForceToWire test bits 1, 2
 * and 16 of those flags. PreviewImage draws a visibility icon and a lock icon side by side on
 * first access and reuses the result, while CreateImage returns null. Read only checks for a
 * version-1 "AC_Layer" entry and leaves the rest to the base reader.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;

using GH_IO.Serialization;
using ArchiCAD.Resources;

namespace ArchiCAD.Base
{
    /// <summary>
    ///   <para>Implements a base class for Archicad Layer attribute.</para>
    /// </summary>
    [DataContract, Serializable]
    public class AC_Layer : AC_Attr
    {
        //// Fields

        #region Private

        private readonly Version mVersion;

        #endregion

        //// Properties

        #region Public

        /// <summary>
        ///   <para>Check if layer is forced to wireframe.</para>
        /// </summary>
        public bool IsForceToWire
        {
            // For flags 17 (16 + 1) this returns true, as does IsHidden, while IsLocked returns
            // false. Bits other than 1, 2 and 16 are ignored by these properties.
            get { return ((mFlags & 16) == 16); }
        }

        /// <summary>
        ///   <para>Check if layer is hidden.</para>
        /// </summary>
        public bool IsHidden
        {
            get { return ((mFlags & 1) == 1); }
        }

        /// <summary>
        ///   <para>Check if layer is locked.</para>
        /// </summary>
        public bool IsLocked
        {
            get { return ((mFlags & 2) == 2); }
        }

        /// <summary>
        ///   <para>Gets preview image of layer.</para>
        /// </summary>
        public override Bitmap PreviewImage
        {
            get { return mPreviewImage ?? (mPreviewImage = CreateAttributePreview()); }
        }

        /// <summary>
        ///   <para>Gets preview text of layer.</para>
        /// </summary>
        public override string PreviewText
        {
            get { return mName; }
        }

        /// <summary>
        ///   <para>Gets version of layer library.</para>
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
        public AC_Layer()
        {
            mType = AC_Attr_Type.AC_Layer;
            mVersion = new Version(2, 0, 0);
        }

        #endregion


        //// Methods

        #region Protected

        protected override void CollectRuntimeMessages()
        {
        }

        /// <summary>
        /// Sizes the canvas from the hidden and locked icons: the height is the taller of the two
        /// and the width is their sum plus 2. Drawing starts at x 1, and the second icon is placed
        /// right after the width of the hidden icon, whichever visibility icon was actually drawn.
        /// </summary>
        private Bitmap CreateAttributePreview()
        {
            int height = ImageResources.Input_Layer_Hidden.Height > ImageResources.Input_Layer_Locked.Height ? ImageResources.Input_Layer_Hidden.Height : ImageResources.Input_Layer_Locked.Height;
            int width = ImageResources.Input_Layer_Hidden.Width + ImageResources.Input_Layer_Locked.Width + 2;

            Bitmap target = new Bitmap(width, height);
            using (Graphics context = Graphics.FromImage(target))
            {
                int offset = 1;

                context.DrawImage(IsHidden ? ImageResources.Input_Layer_Hidden : ImageResources.Input_Layer_Visible, new Point(offset, 0));
                offset += ImageResources.Input_Layer_Hidden.Width;

                context.DrawImage(IsLocked ? ImageResources.Input_Layer_Locked : ImageResources.Input_Layer_UnLocked, new Point(offset, 0));
            }
            return target;
        }

        #endregion

        #region Public

        /// <summary>
        /// Returns null for every size, so a layer preview comes only from PreviewImage.
        /// </summary>
        public override Bitmap CreateImage(int width, int height, Color? color = null, bool useFrame = false)
        {
            return null;
        }

        /// <summary>
        /// Version 1 carries no layer-specific data; the case only accepts it before base.Read
        /// loads the name, index and flags that the properties above test.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                GH_IO.Types.GH_Version version = reader.GetVersion("AC_Layer");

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
