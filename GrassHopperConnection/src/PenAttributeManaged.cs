/*
 * Holds a pen's width, description and color as an element attribute created with the pen
 * attribute type. A copy constructor duplicates these values, and the dispose override only
 * forwards to the base class.
 */
using System;
using System.Drawing;

namespace GrassHopperConnection
{
    public class PenAttributeManaged : ElementAttributeManaged
    {
        /// <summary>
        /// Color is a struct, so it is copied by value. Description copies the string reference.
        /// </summary>
        public PenAttributeManaged(PenAttributeManaged other) : base(other)
        {
            mWidth = other.mWidth;
            mDescription = other.mDescription;
            mColor = other.mColor;
        }
        /// <summary>
        /// Tags the attribute as Attr_Pen. Width starts at 0, Description at null and Color at
        /// default(Color).
        /// </summary>
        public PenAttributeManaged() : base(AttributeType.Attr_Pen)
        { }

        /// <summary>
        /// Reports a fixed 1.0.0, built as a new Version object on each read.
        /// </summary>
        public virtual Version Version
        {
            get { return new Version(1, 0, 0); }
        }

        //member getters/setters
        public Color Color { get { return mColor; } set { mColor = value; } }
        public String Description { get { return mDescription; } set { mDescription = value; } }
        public Double Width { get { return mWidth; } set { mWidth = value; } }
        //properties
        private double mWidth;
        private String mDescription;
        private Color mColor;

        // Dispose method
        protected override void Dispose(bool t)
        {
            // Both branches call base.Dispose with the same flag. The finally block makes the base
            // call run on the disposing path even if code added to the try block throws.
            if (t)
            {
                try
                {
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
