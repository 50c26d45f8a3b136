/*
 * Display data for a favorite: its name, its image, and the element type it applies to.
 */
using ArchiCAD.Base;
using ArchiCAD.Collection;
using ArchiCAD.Model;
using Rhino.Geometry;
using System;
using System.Drawing;

namespace ArchiCAD.ModelVisualization
{
    public interface IFavoriteVisualizer
    {
        string Name { get; }
        Eto.Drawing.Image Image { get; }
        AC_Elem_Type Type { get; }
    }
}
