/*
 * Describes how layers appear in an attribute picker: a folder icon, two narrow image columns and
 * per-layer visualizers. Tooltips stay off because HasTooltip is not overridden, though
 * CreateTooltipVisualizer still builds one. Both image columns read their picture from the
 * LayerPickerVisualizer stored in each tree row's Tag: one shows IsLocked and the other shows
 * Style.
 */
using ArchiCAD.Model.Attributes;
using ArchiCAD.Resources;
using ArchiCAD.UI;
using Eto.Drawing;
using Eto.Forms;

namespace ArchiCAD.ModelVisualization.Attributes
{
  public sealed class LayerPickerDescriptor
    : PickerDescriptor<Layer>
  {
    public override Bitmap RootFolder
    {
      get
      {
        return EtoImages.Folders.Layer;
      }
    }

    public LayerPickerDescriptor()
      : this(null)
    {
    }

    public LayerPickerDescriptor(
      PickerStatusDescriptor pickerStatus)
    : base(pickerStatus)
    {
      // Columns are appended in order after any base columns, so the lock column comes before the
      // style column. Both are fixed at a width of 22 and cannot be resized.
      ColumnList.Add(
        new GridColumn
        {
          AutoSize = false,
          Editable = false,
          Resizable = false,
          Width = 22,
          DataCell = new ImageTextCell
          {
            Style = Styles.BorderlessCellStyle,
            ImageBinding =
            Binding.Property<TreeGridItem, Image>(d => GetLockedState(d))
          }
        });

      ColumnList.Add(
        new GridColumn
        {
          AutoSize = false,
          Editable = false,
          Resizable = false,
          Width = 22,
          DataCell = new ImageTextCell
          {
            Style = Styles.BorderlessCellStyle,
            ImageBinding =
            Binding.Property<TreeGridItem, Image>(d => GetStyle(d))
          }
        });
    }

    public override ITooltipVisualizer CreateTooltipVisualizer(
      Layer attribute)
    {
      return new LayerTooltipVisualizer(attribute);
    }

    public override IPickerVisualizer CreatePickerVisualizer(
      Layer attribute)
    {
      return new LayerPickerVisualizer(attribute);
    }

    private Image GetLockedState(TreeGridItem treeGridItem)
    {
      // IsLocked is an Image here, not a bool. Rows whose Tag is of another type give null.
      return (treeGridItem.Tag as LayerPickerVisualizer)?.IsLocked;
    }

    private Image GetStyle(TreeGridItem treeGridItem)
    {
      return (treeGridItem.Tag as LayerPickerVisualizer)?.Style;
    }
  }
}
