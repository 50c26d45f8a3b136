/*
 * Settings carrying a settable Favorite and read-only runtime messages.
 */
using ArchiCAD.Base;
using ArchiCAD.Model.Common;
using System.Collections.Generic;

namespace ArchiCAD.Model.Settings
{
    public interface ISettings
    {
        Favorite Favorite { get; set; }

        IEnumerable<AC_RuntimeMessage> RuntimeMessages { get; }
    }
}
