/*
 * Declares empty internal classes, one per element kind, from beam, column and the curtain wall
 * with its frame, panel and scheme through to zone. Each is marked Serializable, so runtime
 * serialization accepts the type, and Obsolete, so any code that uses it gets a compiler warning.
 * None has fields, so an instance carries no data.
 */
using ArchiCAD;
using Rhino.Geometry;
using System;

namespace ArchiCAD.Types {
    /// <summary>
    /// Attributes apply only to the class they precede, so each class below repeats both of them.
    /// </summary>
    [Serializable]
    [Obsolete]
    internal sealed class AC_Beam_Settings {

    }

    [Serializable]
    [Obsolete]
    internal sealed class AC_Column_Settings {

    }

    [Serializable]
    [Obsolete]
    internal sealed class AC_CurtainWall_Settings {

    }

    [Serializable]
    [Obsolete]
    internal sealed class AC_CurtainWall_Frame_Settings {

    }

    [Serializable]
    [Obsolete]
    internal sealed class AC_CurtainWall_Panel_Settings {

    }

    [Serializable]
    [Obsolete]
    internal sealed class AC_CurtainWall_Scheme_Settings {

    }

    [Serializable]
    [Obsolete]
    internal sealed class AC_Door_Settings {

    }

    [Serializable]
    [Obsolete]
    internal sealed class AC_Hatch_Settings {

    }

    [Serializable]
    [Obsolete]
    internal sealed class AC_Mesh_Settings {

    }

    [Serializable]
    [Obsolete]
    internal sealed class AC_Morph_Settings {

    }

    [Serializable]
    [Obsolete]
    internal sealed class AC_Object_Settings {

    }

    [Serializable]
    [Obsolete]
    internal sealed class AC_Polyline_Settings {

    }

    [Serializable]
    [Obsolete]
    internal sealed class AC_Roof_Settings {

    }

    [Serializable]
    [Obsolete]
    internal sealed class AC_Shell_Settings {

    }

    [Serializable]
    [Obsolete]
    internal sealed class AC_Slab_Settings {

    }

    [Serializable]
    [Obsolete]
    internal sealed class AC_Spline_Settings {

    }

    [Serializable]
    [Obsolete]
    internal sealed class AC_Text_Settings {

    }

    [Serializable]
    [Obsolete]
    internal sealed class AC_Wall_Settings {

    }

    [Serializable]
    [Obsolete]
    internal sealed class AC_Window_Settings {

    }

    [Serializable]
    [Obsolete]
    internal sealed class AC_Zone_Settings {

    }

}
