/*
 * Grasshopper geometry wrapper that converts to and from a Base.IAC_Elem. It exposes its own Guid,
 * its owner's Guid and a synchronization flag, and can build its preview or take a new Model3D
 * preview.
 */
using ArchiCAD.Model.Geometry;
using GH_IO.Serialization;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using System;
using System.Net.Http.Headers;
using ArchiCAD.Base;

namespace ArchiCAD.Types
{
    public interface IAC_GeometricGoo : IGH_GeometricGoo, IAC_Goo
    {
        Guid Guid { get; }

        Guid OwnerGuid { get; }

        bool IsSynchronized { get; }

        Base.IAC_Elem EmitAcGeometry();

        bool LoadAcGeometry(Base.IAC_Elem geometry, bool calcPreview);

        bool GeneratePreview();

        bool UpdatePreview(Model3D preview);
    }
}
