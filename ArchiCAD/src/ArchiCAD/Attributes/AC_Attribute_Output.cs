/*
 * Base for output-side parameter attributes; it hides the output grip.
 */
using ArchiCAD.Params;
using System.Drawing.Imaging;


namespace ArchiCAD.Attributes;


public abstract class AC_Attribute_Output<T>(T owner) : AC_Attribute<T>(owner) where T : IAC_Param
{
    public override bool HasOutputGrip => false;
}
