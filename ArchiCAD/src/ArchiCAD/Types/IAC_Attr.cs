/*
 * Grasshopper goo wrapper for an attribute: it reports the wrapped type, a preview icon and text,
 * and validity, and converts to and from the ArchiCAD.Base.IAC_Attr interface of the same name.
 */
using System;

using System.Drawing;

using Grasshopper.Kernel.Types;
using GH_IO.Serialization;

using ArchiCAD.Base;
using GH_IO.Types;

namespace ArchiCAD.Types
{
    /// <summary>
    /// AC_Attr interface
    /// </summary>
    public interface IAC_Attr : IGH_Goo
    {
        Type AttributeType
        {
            get;
        }

        Bitmap PreviewIcon
        {
            get;
        }

        string PreviewText
        {
            get;
        }

        bool IsAcValid
        {
            get;
        }

        ArchiCAD.Base.IAC_Attr EmitAcAttribute();
        bool LoadAcAttribute(ArchiCAD.Base.IAC_Attr attribute);
    }
}
