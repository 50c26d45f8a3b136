/*
 * Describes how fill patterns appear in an attribute picker: a folder icon, tooltips turned on,
 * and one visualizer per pattern for both tooltips and rows. It adds no columns or filters, so the
 * base class defaults apply.
 */
using ArchiCAD.Model.Attributes;
using ArchiCAD.Resources;
using Eto.Drawing;

namespace ArchiCAD.ModelVisualization.Attributes
{
  public sealed class FillPatternPickerDescriptor
    : PickerDescriptor<FillPattern>
  {
    public override Bitmap RootFolder
    {
      get
      {
        return EtoImages.Folders.FillPattern;
      }
    }

    public override bool HasTooltip
    {
      get
      {
        return true;
      }
    }

    /// <summary>
    /// A null status means the base class creates a default one.
    /// </summary>
    public FillPatternPickerDescriptor()
      : this(null)
    {
    }

    public FillPatternPickerDescriptor(
      PickerStatusDescriptor pickerStatus)
    : base(pickerStatus)
    {
    }

    public override ITooltipVisualizer CreateTooltipVisualizer(
      FillPattern attribute)
    {
      return new FillPatternTooltipVisualizer(attribute);
    }

    public override IPickerVisualizer CreatePickerVisualizer(
      FillPattern attribute)
    {
      return new FillPatternPickerVisualizer(attribute);
    }
  }
}
