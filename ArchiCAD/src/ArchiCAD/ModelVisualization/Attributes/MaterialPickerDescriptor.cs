/*
 * Describes how materials appear in an attribute picker: a folder icon, tooltips and two image
 * columns. Each material becomes a MaterialPickerVisualizer. The columns read its FillPattern and
 * Texture images back from the visualizer stored in each tree row's Tag, so one object per row
 * serves both cells.
 */
using ArchiCAD.Model.Attributes;
using ArchiCAD.Resources;
using ArchiCAD.UI;
using Eto.Drawing;
using Eto.Forms;

namespace ArchiCAD.ModelVisualization.Attributes
{
  public sealed class MaterialPickerDescriptor
    : PickerDescriptor<Material>
  {
    public override Bitmap RootFolder
    {
      get
      {
        return EtoImages.Folders.Material;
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
    /// A null status lets the base class create a default one.
    /// </summary>
    public MaterialPickerDescriptor()
      : this(null)
    {
    }

    public MaterialPickerDescriptor(
      PickerStatusDescriptor pickerStatus)
    : base(pickerStatus)
    {
      // The fill column is 24 wide and the texture column 22. Neither can be resized, and they
      // appear in the order they are added to ColumnList.
      ColumnList.Add(
        new GridColumn
        {
          AutoSize = false,
          Editable = false,
          Resizable = false,
          Width = 24,
          DataCell = new ImageTextCell
          {
            Style = Styles.BorderlessCellStyle,
            ImageBinding =
            Binding.Property<TreeGridItem, Image>(d => GetFillPattern(d))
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
            Binding.Property<TreeGridItem, Image>(d => GetTextureImage(d))
          }
        });
    }

    public override ITooltipVisualizer CreateTooltipVisualizer(
      Material attribute)
    {
      return new MaterialTooltipVisualizer(attribute);
    }

    public override IPickerVisualizer CreatePickerVisualizer(
      Material attribute)
    {
      return new MaterialPickerVisualizer(attribute);
    }

    /// <summary>
    /// Yields null for rows whose Tag is not a MaterialPickerVisualizer.
    /// </summary>
    private Image GetFillPattern(TreeGridItem treeGridItem)
    {
      return (treeGridItem.Tag as MaterialPickerVisualizer)?.FillPattern;
    }

    private Image GetTextureImage(TreeGridItem treeGridItem)
    {
      return (treeGridItem.Tag as MaterialPickerVisualizer)?.Texture;
    }
  }
}
