/*
 * Contract for a model element: a Guid, an element type, user data, a settable Model3D preview,
 * the runtime messages from IAC_Item, and ISerializable support. The Generate methods build Rhino
 * preview geometry on demand, either as meshes, as Breps, or as Breps for a given integer surface
 * type.
 */
using ArchiCAD.Model.Geometry;
using System.Runtime.Serialization;
using System;
using System.Collections.Generic;

namespace ArchiCAD.Base
{
    public interface IAC_Elem : IAC_Item, ISerializable
    {
        Guid Guid { get; }

        bool IsDeconstructed { get; }

        AC_Elem_Type Type { get; }

        AC_UserData UserData { get; set; }

        Model3D Preview { get; set; }

        IEnumerable<MeshPreview> GenerateMeshPreview();

        IEnumerable<Rhino.Geometry.Brep> GenerateBrepPreview();

        IEnumerable<Rhino.Geometry.Brep> GenerateSurfaceTypeBreps(int surfaceType);
    }
}
