/*
 * Describes an attribute picker: root folder icon, grid columns, tooltip availability, filters and
 * status. It also has factories that build a tooltip or picker visualizer for a single attribute.
 */
using ArchiCAD.Base;
using ArchiCAD.Collection;
using ArchiCAD.Model;
using ArchiCAD.Model.Attributes;
using System.Collections.Generic;
using System.Drawing;

namespace ArchiCAD.ModelVisualization.Attributes
{
    public interface IPickerDescriptor<TAttribute> where TAttribute : IAttribute
    {
        Eto.Drawing.Bitmap RootFolder { get; }

        bool HasTooltip { get; }   

        IEnumerable<Eto.Forms.GridColumn> Columns { get; }    

        PickerFilters<TAttribute> Filters { get; }

        PickerStatusDescriptor Status { get; }

        ITooltipVisualizer CreateTooltipVisualizer(TAttribute attribute);
        IPickerVisualizer CreatePickerVisualizer(TAttribute attribute);      
    }    
}
