/*
 * Stores a fill pattern attribute whose shape is an 8 by 8 grid of cells held as bits of one
 * 64-bit value, and renders it as a tiled preview. CreatePatternScheme turns the bits into an 8 by
 * 8 bitmap. CreateImage tiles that bitmap over the requested size, draws a black border and, when
 * asked, an inner frame tinted by the fill subtype. Read loads the subtype and bits and then lets
 * the base class read name, index and flags from the same reader. PreviewImage builds a framed 24
 * by 16 black image on first access and keeps it.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;

using GH_IO.Serialization;

namespace ArchiCAD.Base
{
    /// <summary>
    ///   <para>Implements a class for Archicad fill pattern attribute.</para>
    /// </summary>
    [DataContract, Serializable]
    public sealed class AC_FillPattern : AC_Attr
    {
        //// Fields

        #region Private

        [DataMember(Name = "Pattern")]
        private ulong mPattern;

        [DataMember(Name = "SubType")]
        private AC_Attr_FillType mSubType;

        private readonly Version mVersion;

        #endregion

        //// Properties

        #region Public

        /// <summary>
        ///   <para>Gets pattern scheme as a 64-bit array (a bit is a cell of fill pattern).</para>
        /// </summary>
        public ulong Pattern
        {
            get { return mPattern; }
        }

        /// <summary>
        ///   <para>Gets preview image of fill pattern.</para>
        /// </summary>
        public override System.Drawing.Bitmap PreviewImage
        {
            get { return mPreviewImage ?? (mPreviewImage = CreateImage(24,16, System.Drawing.Color.Black, true)); }
        }

        /// <summary>
        ///   <para>Gets preview text of fill pattern.</para>
        /// </summary>
        public override string PreviewText
        {
            get { return string.Empty; }
        }

        /// <summary>
        ///   <para>Gets type of fill pattern.</para>
        /// </summary>
        public AC_Attr_FillType SubType
        {
            get { return mSubType; }
        }

        /// <summary>
        ///   <para>Gets version of fill pattern library.</para>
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
        public AC_FillPattern()
        {
            mType = AC_Attr_Type.AC_FillPattern;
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
        /// Orders fill patterns by name with the culture-sensitive string.CompareTo rather than by
        /// the base class's index. A null name on this instance throws.
        /// </summary>
        public override int CompareTo(AC_Attr other)
        {
            return mName.CompareTo(other.Name);
        }

        /// <summary>
        /// Byte i becomes row 7 - i, so byte 0 lands on the bottom row, and bit j of that byte
        /// becomes column j. For example, a byte 0 of value 5 (bits 0 and 2) colors pixels (0, 7)
        /// and (2, 7). The byte order follows BitConverter, which uses the machine's endianness.
        /// </summary>
        private Bitmap CreatePatternScheme(System.Drawing.Color? color)
        {
            // Allocate 8x8 bitmap for fill pattern image
            Bitmap image = new Bitmap(8, 8);

            // Convert ulong fill pattern into byte array
            byte[] bytes = BitConverter.GetBytes(mPattern);

            // Fill target image according to source bytes
            for (int i = 0; i < 8; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    // When the color is null the cell is black; a clear bit stays transparent, so
                    // whatever is underneath shows through after tiling.
                    image.SetPixel(j, 7 - i, ((bytes[i] >> j) & 1) != 0 ? color ?? Color.Black : Color.Transparent);
                }
            }

            // Result
            return image;
        }

        /// <summary>
        /// The color argument only reaches the pattern scheme; the border and frame use fixed
        /// colors. Because the 8 by 8 scheme is tiled with a TextureBrush, a 24 by 16 target shows
        /// the pattern three times across and twice down.
        /// </summary>
        public override Bitmap CreateImage(int width, int height, System.Drawing.Color? color = default(Color?), bool useFrame = false)
        {
            // Allocate target bitmaps
            Bitmap target = new Bitmap(width, height),
                   source = CreatePatternScheme(color);

            // Create and initialize graphic context
            using (Graphics context = Graphics.FromImage(target))
            {
                // Tile pattern scheme into target bounding rectangle
                using (TextureBrush brush = new TextureBrush(source))
                {
                    context.FillRectangle(brush, 0, 0, target.Width, target.Height);
                }

                // Draw bounding rectangle
                context.DrawRectangle(new Pen(Color.Black), 0, 0, width - 1, height - 1);
            }

            // Draw preview frame
            if (useFrame)
            {
                // The inner frame sits one pixel inside the black border, so for 24 by 16 it
                // starts at (1, 1) and spans 21 by 13. Vector, empty and both gradient subtypes
                // share one tint, while symbol, solid and image each get their own. Any other
                // subtype gets no frame.
                using (Graphics coloring = Graphics.FromImage(target))
                {
                    switch (SubType)
                    {
                        case AC_Attr_FillType.AC_Vector:
                        case AC_Attr_FillType.AC_Empty:
                        case AC_Attr_FillType.AC_LinearGradient:
                        case AC_Attr_FillType.AC_RadialGradient:
                            coloring.DrawRectangle(new Pen(Color.FromArgb(255, 192, 192)), 1, 1, width - 3, height - 3);
                            break;

                        case AC_Attr_FillType.AC_Symbol:
                            coloring.DrawRectangle(new Pen(Color.FromArgb(224, 224, 128)), 1, 1, width - 3, height - 3);
                            break;

                        case AC_Attr_FillType.AC_Solid:
                            coloring.DrawRectangle(new Pen(Color.FromArgb(199, 255, 191)), 1, 1, width - 3, height - 3);
                            break;

                        case AC_Attr_FillType.AC_Image:
                            coloring.DrawRectangle(new Pen(Color.FromArgb(223, 191, 255)), 1, 1, width - 3, height - 3);
                            break;
                    }
                }
            }

            // Return target bitmap
            return target;
        }

        /// <summary>
        /// Reads the subtype and the bit grid from the "AC_FillPattern" version 1 entries, then
        /// defers to base.Read. Only a NullReferenceException is swallowed; any other exception
        /// propagates.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                GH_IO.Types.GH_Version version = reader.GetVersion("AC_FillPattern");

                switch (version.major)
                {
                    case 1:
                        mSubType = (AC_Attr_FillType) reader.GetInt32("AC_FillPattern_SubType");
                        // The signed 64-bit value is cast to ulong with all 64 bits kept, so a
                        // negative stored value becomes a grid with its top bit set.
                        mPattern = (ulong) reader.GetInt64("AC_FillPattern_FillPattern");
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
