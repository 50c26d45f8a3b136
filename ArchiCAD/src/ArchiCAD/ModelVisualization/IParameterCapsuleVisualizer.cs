/*
 * Something with float bounds that draws itself into a capsule rectangle using the given Graphics.
 */
using System.Drawing;

namespace ArchiCAD.ModelVisualization
{
    public interface IParameterCapsuleVisualizer
    {
        RectangleF Bounds { get; }

        void RenderToCapsule(Rectangle capsuleBox, Graphics graphics);
    }
}
