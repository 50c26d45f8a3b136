/*
 * Content for an attribute tooltip: a type icon, a name, extra information rows, and a preview
 * bitmap rendered on request.
 */
using ArchiCAD.Base;
using ArchiCAD.Collection;
using ArchiCAD.Model;
using ArchiCAD.Model.Attributes;
using System.Collections.Generic;
using System.Drawing;

namespace ArchiCAD.ModelVisualization.Attributes
{
    public interface ITooltipVisualizer
    {
        Eto.Drawing.Bitmap TypeIcon { get; }
        string Name { get; }
        IEnumerable<TooltipInformation> AdditionalInformations { get; }
        Eto.Drawing.Bitmap RenderPreviewImage();
    }
}
