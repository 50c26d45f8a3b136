/*
 * Grasshopper data type that carries an element attribute and can be serialized.
 */
using GrassHopperConnection;

namespace PelbeRen.ArchiCADAttributes
{
    public interface IAC_Attribute : Grasshopper.Kernel.Types.IGH_Goo, GH_IO.GH_ISerializable
    {
        IElementAttributeManaged Attribute { get; set; }
    }
}
