using System;
using System.Collections.Generic;
using System.Linq;

namespace GrassHopperConnection
{
    //! A dash item of a line type.
    public class DashItemManaged : IDisposable
    {

        /// <summary>
        /// Dash and gap are stored as given. Nothing here checks for negative or zero lengths.
        /// </summary>
        public DashItemManaged(double dash, double gap)
        {
            this.dash = dash;
            this.gap = gap;
        }

        // member getters/setters
        public double Dash { get { return dash; } set { dash = value; } }
        public double Gap { get { return gap; } set { gap = value; } }

        /// <summary>
        /// The public fields back the Dash and Gap properties, so writes through either are seen by
        /// both.
        /// </summary>
        public double dash; //!< The length of the dash.
        public double gap;  //!< The gap until the next dash.

        // Dispose method
        protected virtual void Dispose(bool t)
        {
            if (!t)
            {
                System.GC.KeepAlive(this);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    };

    //! A symbol item to be drawned.
    public class SymbolItemManaged : IDisposable
    {
        /// <summary>
        /// All values are stored without validation. The begin and end positions are kept as the
        /// references passed in.
        /// </summary>
        public SymbolItemManaged(short itemType, double itemCenterOffs, double itemLength,
                        PointManaged itemBegPos, PointManaged itemEndPos, double itemRadius,
                        double itemBegAngle, double itemEndAngle)
        {
            this.itemType = itemType;
            this.itemCenterOffs = itemCenterOffs;
            this.itemLength = itemLength;
            this.itemBegPos = itemBegPos;
            this.itemEndPos = itemEndPos;
            this.itemRadius = itemRadius;
            this.itemBegAngle = itemBegAngle;
            this.itemEndAngle = itemEndAngle;
        }

        // member getters/setters
        public short ItemType { get { return itemType; } set { itemType = value; } }
        public double ItemCenterOffs { get { return itemCenterOffs; } set { itemCenterOffs = value; } }
        public double ItemLength { get { return itemLength; } set { itemLength = value; } }
        public double ItemRadius { get { return itemRadius; } set { itemRadius = value; } }
        public double ItemBegAngle { get { return itemBegAngle; } set { itemBegAngle = value; } }
        public double ItemEndAngle { get { return itemEndAngle; } set { itemEndAngle = value; } }
        public PointManaged ItemBegPos { get { return itemBegPos; } set { itemBegPos = value; } }
        public PointManaged ItemEndPos { get { return itemEndPos; } set { itemEndPos = value; } }

        /// <summary>
        /// This stays a raw short, so any value is accepted, not only the two kinds listed.
        /// </summary>
        public short itemType;       //!< 1: LINE_SEGMENT, 2: kITEM_ARC.
        public double itemCenterOffs;  //!< Offset from the center of the symbol item.
        public double itemLength;      //!< Length of the item.
        public PointManaged itemBegPos;    //!< The begin position of the symbol item in the line type definition scale.
        public PointManaged itemEndPos;    //!< The end position of the symbol item in the line type definition scale.
        public double itemRadius;      //!< The radius of the item.
        public double itemBegAngle;    //!< The begin angle of the item.
        public double itemEndAngle;    //!< The end angle of the item.

        // Dispose method
        protected virtual void Dispose(bool t)
        {
            if (!t)
            {
                System.GC.KeepAlive(this);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    };

    //! Line type class
    public class LineTypeAttributeManaged : ElementAttributeManaged
    {
        /// <summary>
        /// The dash and symbol lists are shared with the source, not duplicated. Editing an item
        /// through the copy changes the original too.
        /// </summary>
        public LineTypeAttributeManaged(LineTypeAttributeManaged other) : base(other)
        {
            lineType = other.lineType;
            // The item count is copied as a separate number. Nothing keeps it equal to
            // DashItems.Count.
            nItems = other.nItems;
            dashItems = other.dashItems;
            symbolItems = other.symbolItems;
            period = other.period;
            height = other.height;
            defineScale = other.defineScale;
        }
        /// <summary>
        /// The parameterless constructor leaves both item lists null and every number zero.
        /// </summary>
        public LineTypeAttributeManaged() : base(AttributeType.Attr_LineType)
        { }

        public virtual Version Version
        {
            get { return new Version(1, 0, 0); }
        }

        public short LineType { get { return lineType; } set { lineType = value; } }
        /// <summary>
        /// Reads and writes the stored count only. Changing it never resizes DashItems, and
        /// changing DashItems never updates it.
        /// </summary>
        public short ItemCount { get { return nItems; } set { nItems = value; } }
        public double Period { get { return period; } set { period = value; } }
        public double Height { get { return height; } set { height = value; } }
        public double Scale { get { return defineScale; } set { defineScale = value; } }

        public List<DashItemManaged> DashItems { get { return dashItems; } set { dashItems = value; } }
        public List<SymbolItemManaged> SymbolItems { get { return symbolItems; } set { symbolItems = value; } }

        private short lineType;       //!< Type of line 1: continuous, 2: dashed, 3: symbol, 4: combined
        private short nItems;         //!< Number of dash items.
        private List<DashItemManaged> dashItems;    //!< The list of those dash items. Can be empty, if lineType is not 2.
        private List<SymbolItemManaged> symbolItems;    //!< List of symbol items. Can be empty, if lineType is not 3.
        private double period;        //!< The period of the line type in layout scale meters (Only if lineType is 2 or 3).
        private double height; //!< The height of the symbol items in layout scale meters (Only if lineType is 3).
        private double defineScale;   //!< Define scale.

        // Dispose method
        protected override void Dispose(bool t)
        {
            if (t)
            {
                try
                {
                }
                finally
                {
                    // Runs in finally so the base dispose still happens if cleanup is added to the
                    // try block.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    };
}
