/*
 * Attribute parameter contract that builds its own preview icon, preview text and preview length.
 */
using Grasshopper.Kernel;

namespace ArchiCAD.Params
{
    public interface IAC_Param_Attr : IAC_Param, IGH_Param, IAC_Connection
    {
        System.Drawing.Bitmap CreatePreviewIcon();
        string CreatePreviewText();
        float CalculatePreviewLength();
    }
}
