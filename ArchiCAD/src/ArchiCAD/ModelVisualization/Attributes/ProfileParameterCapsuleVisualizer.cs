/*
 * Draws a profile's name with icons in a parameter capsule. The constructor picks up to three
 * icons from the profile's flags, in the order wall, column, beam. Bounds and RenderToCapsule both
 * use that same list, so the measured size matches the drawn content.
 */
using System.Collections.Generic;
using System.Drawing;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Resources;

namespace ArchiCAD.ModelVisualization.Attributes
{
  public class ProfileParameterCapsuleVisualizer
    : GeneralVisualizer<Profile>, IParameterCapsuleVisualizer
  {
    public RectangleF Bounds
    {
      get
      {
        // For example, a profile that is both a wall and a beam measures two icons, with the wall
        // icon first, plus the name. The rectangle is placed at the origin.
        return new RectangleF(
          PointF.Empty,
          ParameterCapsuleDrawer.MeasureCapsuleContent(
            DataValue.Name, Images));
      }
    }

    private List<Image> Images { get; } = new List<Image>();

    public ProfileParameterCapsuleVisualizer(Profile attribute)
      : base(attribute)
    {
      if (DataValue.IsWall)
      {
        Images.Add(ImageResources.Input_Param_Wall);
      }

      if (DataValue.IsColumn)
      {
        Images.Add(ImageResources.Input_Param_Colu);
      }

      if (DataValue.IsBeam)
      {
        Images.Add(ImageResources.Input_Param_Beam);
      }
    }

    public void RenderToCapsule(
      Rectangle capsuleBox, Graphics graphics)
    {
      ParameterCapsuleDrawer.DrawImagesAndText(
        Images, DataValue.Name, graphics, capsuleBox);
    }
  }
}
