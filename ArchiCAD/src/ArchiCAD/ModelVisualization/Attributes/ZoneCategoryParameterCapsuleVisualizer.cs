/*
 * Draws a zone category's name as plain text in a parameter capsule. Bounds is measured from that
 * same text and placed at the origin, so the size matches what is drawn.
 */
using System.Drawing;
using ArchiCAD.Model.Attributes;

namespace ArchiCAD.ModelVisualization.Attributes
{
  public class ZoneCategoryParameterCapsuleVisualizer
    : GeneralVisualizer<ZoneCategory>, IParameterCapsuleVisualizer
  {
    public RectangleF Bounds
    {
      get
      {
        return new RectangleF(
          PointF.Empty,
          ParameterCapsuleDrawer.MeasureCapsuleContent(DataValue.Name));
      }
    }

    public ZoneCategoryParameterCapsuleVisualizer(ZoneCategory attribute)
      : base(attribute)
    {
    }

    public void RenderToCapsule(Rectangle capsuleBox, Graphics graphics)
    {
      ParameterCapsuleDrawer.DrawText(
        DataValue.Name, graphics, capsuleBox);
    }
  }
}
