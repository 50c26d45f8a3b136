/*
 * Grasshopper attribute contract adding two read-only values to its base interfaces: whether it is
 * clickable, and an icon bitmap.
 */
using System.Drawing;
using GH_IO.Serialization;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Attributes;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;

using ArchiCAD.Types;

namespace ArchiCAD.Attributes
{
    public interface IAC_Attribute : IGH_Attributes, IGH_ResponsiveObject, IGH_TooltipAwareObject
    {
        bool IsClickable { get; }
        Bitmap Icon { get; }
    }
}
