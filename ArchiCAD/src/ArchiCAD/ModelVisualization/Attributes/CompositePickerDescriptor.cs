/*
 * Describes how composites appear in an attribute picker: a folder icon, tooltips, a W column and
 * four visual filters. Each composite becomes a CompositePickerVisualizer built with the active
 * pens, and the W column reads Thickness back from the visualizer held in each tree row's Tag. The
 * filters replace the base class's empty default, so this picker can filter by wall, slab, roof
 * and shell availability while keeping no persistent filters.
 */
using System.Collections.Generic;
using System.Linq;
using ArchiCAD.Environment;
using ArchiCAD.ModelVisualization.Attributes.VisualFilters;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Resources;
using ArchiCAD.UI;
using Eto.Drawing;
using Eto.Forms;

namespace ArchiCAD.ModelVisualization.Attributes
{
  public sealed class CompositePickerDescriptor
    : PickerDescriptor<Composite>
  {
    private PenCollection DrawingPens { get; }

    public override Bitmap RootFolder
    {
      get
      {
        return EtoImages.Folders.Composite;
      }
    }

    public override bool HasTooltip
    {
      get
      {
        return true;
      }
    }

    public CompositePickerDescriptor(
      PenCollection activeDrawingPens)
      : this(activeDrawingPens, null)
    {
    }

    public CompositePickerDescriptor(
      PenCollection activeDrawingPens,
      PickerStatusDescriptor pickerStatus)
    : base(pickerStatus)
    {
      DrawingPens = activeDrawingPens;

      // Set here through the protected setter, replacing the empty PickerFilters the base class
      // starts with.
      Filters = CreateFilters();

      ColumnList.Add(
        new GridColumn
        {
          HeaderText = @"W",
          AutoSize = false,
          Editable = false,
          Resizable = true,
          Width = 40,
          DataCell = new TextBoxCell
          {
            Style = Styles.BorderlessCellStyle,
            Binding = Binding.Property<TreeGridItem, string>(d => GetThickness(d))
          }
        });
    }

    public override ITooltipVisualizer CreateTooltipVisualizer(
      Composite attribute)
    {
      return new CompositeTooltipVisualizer(attribute, DrawingPens);
    }

    public override IPickerVisualizer CreatePickerVisualizer(
      Composite attribute)
    {
      return new CompositePickerVisualizer(attribute, DrawingPens);
    }

    private string GetThickness(TreeGridItem treeGridItem)
    {
      // Returns null, rather than throwing, for rows whose Tag is not a CompositePickerVisualizer.
      return (treeGridItem.Tag as CompositePickerVisualizer)?.Thickness;
    }

    /// <summary>
    /// The first list holds the visual filters. The second, persistent set is empty and is written
    /// with its full namespace because the VisualFilters using directive makes a plain IFilter mean
    /// the visual kind.
    /// </summary>
    private PickerFilters<Composite> CreateFilters()
    {
      return new PickerFilters<Composite>(
        new List<IFilter<Composite>>
        {
          new CompositeAvailableForWallsFilter(),
          new CompositeAvailableForSlabsFilter(),
          new CompositeAvailableForRoofsFilter(),
          new CompositeAvailableForShellsFilter()
        },
        Enumerable.Empty<ArchiCAD.ModelVisualization.Attributes.Filters.IFilter<Composite>>());
    }
  }
}
