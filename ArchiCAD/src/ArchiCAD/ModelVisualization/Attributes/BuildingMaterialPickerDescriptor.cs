/*
 * Describes how building materials appear in an attribute picker: a folder icon, tooltips, and an
 * ID column added after the base columns. Each material becomes a BuildingMaterialPickerVisualizer
 * built with the active pens. The ID column reads NameId back from the visualizer stored in each
 * tree row's Tag, so one object per row serves both the row and its cell.
 */
using ArchiCAD.Environment;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Resources;
using ArchiCAD.UI;
using Eto.Drawing;
using Eto.Forms;

namespace ArchiCAD.ModelVisualization.Attributes
{
  public sealed class BuildingMaterialPickerDescriptor
    : PickerDescriptor<BuildingMaterial>
  {
    /// <summary>
    /// Pens passed to every tooltip and row visualizer this descriptor creates.
    /// </summary>
    private PenCollection DrawingPens { get; }

    public override Bitmap RootFolder
    {
      get
      {
        return EtoImages.Folders.BuildingMaterial;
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
    /// Passing null lets the base constructor create a default status.
    /// </summary>
    public BuildingMaterialPickerDescriptor(
      PenCollection activeDrawingPens)
      : this(activeDrawingPens, null)
    {
    }

    public BuildingMaterialPickerDescriptor(
      PenCollection activeDrawingPens,
      PickerStatusDescriptor pickerStatus)
    : base(pickerStatus)
    {
      DrawingPens = activeDrawingPens;

      ColumnList.Add(
        new GridColumn
        {
          HeaderText = @"ID",
          AutoSize = false,
          Editable = false,
          Resizable = true,
          Width = 40,
          DataCell = new TextBoxCell
          {
            Style = Styles.BorderlessCellStyle,
            Binding = Binding.Property<TreeGridItem, string>(d => GetNameId(d))
          }
        });
    }

    public override ITooltipVisualizer CreateTooltipVisualizer(
      BuildingMaterial attribute)
    {
      return new BuildingMaterialTooltipVisualizer(attribute, DrawingPens);
    }

    public override IPickerVisualizer CreatePickerVisualizer(
      BuildingMaterial attribute)
    {
      return new BuildingMaterialPickerVisualizer(attribute, DrawingPens);
    }

    private string GetNameId(TreeGridItem treeGridItem)
    {
      // The as-cast gives null for any row whose Tag is not a BuildingMaterialPickerVisualizer,
      // and the ?. then returns null instead of throwing.
      return (treeGridItem.Tag as BuildingMaterialPickerVisualizer)?.NameId;
    }
  }
}
