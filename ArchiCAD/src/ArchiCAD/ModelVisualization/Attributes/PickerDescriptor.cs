/*
 * Base for the per-attribute picker descriptors. Subclasses supply the folder icon and the tooltip
 * and row visualizers, and their constructors may add grid columns through ColumnList or replace
 * Filters. Columns exposes that same list as an enumerable, and HasTooltip stays false until a
 * subclass overrides it.
 */
using System.Collections.Generic;
using ArchiCAD.Model.Attributes;
using Eto.Drawing;
using Eto.Forms;

namespace ArchiCAD.ModelVisualization.Attributes
{
  public abstract class PickerDescriptor<TAttribute> : IPickerDescriptor<TAttribute>
    where TAttribute : IAttribute
  {
    public abstract Bitmap RootFolder { get; }

    public abstract ITooltipVisualizer CreateTooltipVisualizer(
      TAttribute attribute);

    public abstract IPickerVisualizer CreatePickerVisualizer(
      TAttribute attribute);

    public PickerStatusDescriptor Status { get; }

    public virtual bool HasTooltip
    {
      get
      {
        return false;
      }
    }

    public IEnumerable<GridColumn> Columns
    {
      get
      {
        return ColumnList;
      }
    }

    public PickerFilters<TAttribute> Filters { get; protected set; } =
      new PickerFilters<TAttribute>();

    protected List<GridColumn> ColumnList { get; } = new List<GridColumn>();

    protected PickerDescriptor(PickerStatusDescriptor pickerStatus)
    {
      // Status is never null after construction, because a null argument gets a fresh default.
      Status = pickerStatus ?? new PickerStatusDescriptor();
    }
  }
}
