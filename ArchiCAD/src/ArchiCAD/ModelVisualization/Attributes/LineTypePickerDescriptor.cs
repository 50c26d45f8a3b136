/*
 * Describes how line types appear in an attribute picker: a folder icon, tooltips turned on, and
 * one visualizer per line type. It adds no columns or filters, so the base class defaults stay in
 * effect.
 */
using ArchiCAD.Model.Attributes;
using ArchiCAD.Resources;
using Eto.Drawing;

namespace ArchiCAD.ModelVisualization.Attributes
{
  public sealed class LineTypePickerDescriptor
    : PickerDescriptor<LineType>
  {
    public override Bitmap RootFolder
    {
      get
      {
        return EtoImages.Folders.LineType;
      }
    }

    public override bool HasTooltip
    {
      get
      {
        return true;
      }
    }

    public LineTypePickerDescriptor()
      : this(null)
    {
    }

    public LineTypePickerDescriptor(
      PickerStatusDescriptor pickerStatus)
    : base(pickerStatus)
    {
    }

    public override ITooltipVisualizer CreateTooltipVisualizer(
      LineType attribute)
    {
      return new LineTypeTooltipVisualizer(attribute);
    }

    public override IPickerVisualizer CreatePickerVisualizer(
      LineType attribute)
    {
      return new LineTypePickerVisualizer(attribute);
    }
  }
}
