/*
 * Holds a pen attribute's color, width and description as read-only values. It draws a small
 * preview bitmap whose stroke thickness steps up with the width. It restores its fields from a
 * Grasshopper reader, then passes the reader on to the base class.
 */
namespace ArchiCAD.Base {
    using System;
    using System.Drawing;
    using Rhino.Geometry;

    #region Class

    [Serializable()]
    [System.Runtime.Serialization.DataContract()]
    public class AC_Pen : AC_Attr {
        #region Properties

        [System.Runtime.Serialization.DataMember(Name = "Color")] private AC_Base_Color mColor;

        [System.Runtime.Serialization.DataMember(Name = "Description")]
        private string mDescription;

        private readonly Version mVersion;
        [System.Runtime.Serialization.DataMember(Name = "Width")] private double mWidth;

        public AC_Base_Color Color => mColor;
        public string Description => mDescription;
        /// <summary>
        /// Built at 32x16 on first access and cached, so later reads return the same bitmap.
        /// </summary>
        public override Bitmap PreviewImage => mPreviewImage ?? (mPreviewImage = CreateImage(32, 16));
        public override string PreviewText => string.Empty;
        public double Width => mWidth;
        public Version Version => mVersion;

        #endregion

        #region Constructors

        public AC_Pen() {
            mType = AC_Attr_Type.AC_Pen;
            mVersion = new Version("2.0.0");
        }

        #endregion

        #region Methods

        protected override void CollectRuntimeMessages() {
            return;
        }

        public override Bitmap CreateImage(int width, int height, System.Drawing.Color? color = null, bool useFrame = false) {
            var image = new Bitmap(width, height);
            using(var graphics = Graphics.FromImage(image)) {
                float penWidth;
                // Maps the width to whole pixel steps, e.g. 0.3 gives 3 and 0.1 gives 1.
                if(Width >= 0.35)
                    penWidth = 4;
                else if(Width >= 0.25)
                    penWidth = 3;
                else if(Width >= 0.15)
                    penWidth = 2;
                else
                    penWidth = 1;
                graphics.DrawRectangle(new Pen(System.Drawing.Color.DarkGray), 0, 0, width - 1, height - 1);
                // penWidth is a float, so for width 32 and penWidth 3 this gives (4 + 3) / 2 =
                // 3.5.
                graphics.DrawLine(new Pen(mColor.Color, penWidth), (width/8 + penWidth)/2, 4, ((width/8 + penWidth)/2), height - 4);
                // For a 32x16 image the swatch spans x 8 to 30 and y 4 to 12.
                graphics.FillRectangle(new SolidBrush(mColor.Color), (int) (width*0.25), 4, (int) (width*0.7), height - 8);
            }
            return image;
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader) {
            try {
                var version = reader.GetVersion("AC_Pen");
                var i = version.major;
                // Only major version 1 is read; any other major version throws ArgumentException,
                // which the catch below rethrows.
                if(i == 1) {
                    mWidth = reader.GetDouble("AC_Pen_Width");
                    mColor = (AC_Base_Color) reader.GetDrawingColor("AC_Pen_Color");
                    mDescription = reader.GetString("AC_Pen_Description");
                }
                else
                    throw new ArgumentException("Unsupported version.");
            }
            catch(Exception ex) {
                // Only NullReferenceException is swallowed, so fields read before it keep their
                // values and base.Read still runs.
                if(ex.GetType() != typeof(NullReferenceException))
                    throw;
            }

            return base.Read(reader);
        }

        #endregion
    }

    #endregion
}
