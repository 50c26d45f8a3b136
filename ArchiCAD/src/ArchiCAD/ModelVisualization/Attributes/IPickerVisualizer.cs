/*
 * One picker entry: its name, its object id, and an image rendered at the requested size.
 */
using ArchiCAD.Base;
using ArchiCAD.Collection;
using ArchiCAD.Model;
using ArchiCAD.Model.Attributes;
using System.Drawing;

namespace ArchiCAD.ModelVisualization.Attributes
{
    public interface IPickerVisualizer
    {
        string Name { get; }
        ObjectId Id { get; }
        Eto.Drawing.Image RenderImage(Eto.Drawing.Size size);
    }
}
