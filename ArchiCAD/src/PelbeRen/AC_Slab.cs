/*
 * Wraps a SlabManaged slab description as Grasshopper geometric data, builds Rhino preview solids
 * from it, and saves it to and loads it from Grasshopper files. CalculatePreview turns the outline
 * into a curve and picks a thickness. It may lift the curve, then extrudes it downward, either
 * tapered by EdgeAngle or straight, and caps each result into mPreviewBreps. Write stores a
 * version, the outline chunk, the nullable numbers only when they are set, and the material and
 * composite chunks. Read decodes that layout under major version 1 and then defers to the base
 * class.
 */
using System;
using System.Collections.Generic;
using Rhino.Geometry;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using PelbeRen.ArchiCADAttributes;
using Utility;
using Rhino;
using GrassHopperConnection;
using GH_IO.Types;
using GH_IO.Serialization;

namespace PelbeRen
{
    public sealed class AC_Slab : AC_GeometricGoo<SlabManaged>
    {
        /// <summary>
        /// Create an AC_GeometricGoo without associated value.
        /// </summary>
        public AC_Slab() { }
        /// <summary>
        /// Creates an AC_GeometricGoo containing the specified object.
        /// </summary>
        public AC_Slab(SlabManaged elem) : base(elem) { }
        /// <summary>
        /// Creates an AC_GeometricGoo containing a reference to the same value as the source AC_GeometricGoo.
        /// This does not duplicate the AC_GeometricGoo Value itself!
        /// </summary>
        public AC_Slab(AC_Slab source) : base(source) { }

        /// <summary>
        /// Returns whether mPreviewBreps holds any brep after the build; an invalid outline curve
        /// skips all geometry work.
        /// </summary>
        protected override bool CalculatePreview()
        {
            Curve curve = Utility.Geometry.CreateCurve(Value.Polyline);
            if (curve.IsValid)
            {
                // The thickness is negated so that extrusion runs toward -Z. Composite-structure
                // slabs that have a Composite take it from GetCompoziteThickness, and others take
                // it from Thickness, where null reads as 0. A converted value of 0.3 gives -0.3.
                double thickness = -1 * Utility.Geometry.Convert_ToGH(Value.StructureType == ModelElemStructureType.CompositeStructure && Value.Composite != null ?
                    Utility.GetCompoziteThickness(Value.Composite) :
                    Value.Thickness.GetValueOrDefault());

                // Reference plane 0, which is also what a null ReferencePlane reads as, lifts the
                // outline by the slab thickness, since -thickness is positive. The downward
                // extrude then ends at the input height: with 0.3, the curve rises by 0.3 and the
                // solid spans Z to Z+0.3.
                if (Value.ReferencePlane.GetValueOrDefault() == 0)
                {
                    Transform trans = Rhino.Geometry.Transform.Translation(new Vector3d(new Point3d(0, 0, -thickness)));
                    curve.Transform(trans);
                }
                
                // angle_diff is the taper away from vertical. It is 0 when EdgeAngle is within the
                // model angle tolerance of π/2, and otherwise π/2 − EdgeAngle. EdgeAngle π/3 gives
                // π/6, and a null EdgeAngle reads as 0 and gives π/2.
                double angle_diff = Math.Abs(Value.EdgeAngle.GetValueOrDefault() - Math.PI/2) > RhinoDoc.ActiveDoc.ModelAngleToleranceRadians ? Math.PI/2 - Value.EdgeAngle.GetValueOrDefault() : 0;
                Brep[] breps = null;
                if (Math.Abs(angle_diff) > RhinoDoc.ActiveDoc.ModelAngleToleranceRadians)
                {
                    // The taper pivots on the curve's start point along Z, with sharp corners, and
                    // extrudes by the negative thickness.
                    breps = Rhino.Geometry.Brep.CreateFromTaperedExtrude(curve, thickness, Vector3d.ZAxis, curve.PointAtStart, angle_diff, ExtrudeCornerType.Sharp);
                    // For edge angles below π/2, a tapered result that comes back as several breps
                    // is dropped, so the straight sweep below replaces it.
                    if(Value.EdgeAngle.GetValueOrDefault() < Math.PI/2)
                    {
                        if (breps != null)
                        {
                            if (breps.Length > 1) { breps = null; }
                        }
                    }
                }
                // The straight case, also used when no taper is needed, sweeps the outline along a
                // vertical line that runs from its start point by the thickness.
                if (breps == null)
                {
                    Point3d endPoint = curve.PointAtStart;
                    endPoint.Z += thickness;
                    LineCurve line = new LineCurve(curve.PointAtStart, endPoint);
                    if (line.IsValid) { breps = Rhino.Geometry.Brep.CreateFromSweep(line, curve, false, RhinoDoc.ActiveDoc.ModelAbsoluteTolerance); }
                }
                if (breps != null)
                {
                    if (breps.Length > 0)
                    {
                        foreach (Brep brep in breps)
                        {
                            if (brep != null)
                            {
                                // Each piece is capped at its planar openings, and a piece whose
                                // capping returns null stays out of the preview.
                                Brep capped = brep.CapPlanarHoles(RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);
                                if (capped != null)
                                {
                                    this.mPreviewBreps.Add(capped);
                                }
                            }
                        }
                    }
                }
            }
            return (this.mPreviewBreps.Count > 0);  
        }

        public override IGH_Goo Duplicate() { return new AC_Slab(this); }

        public override string ToString() { return Resources.Resources.AC_Slab_ToString_Slab; }
        public override string TypeDescription { get { return Resources.Resources.AC_Slab_ToString_Slab; } }
        public override string TypeName { get { return Resources.Resources.AC_Slab_ToString_Slab; } }

        /// <summary>
        /// Only major version 1 is decoded; any other major leaves Value as it was and still runs
        /// base.Read. Numbers absent from the file stay null rather than becoming 0, which mirrors
        /// Write skipping nulls.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                GH_Version read_version = reader.GetVersion(GetType().Name);
                int version_major = read_version.major;
                if (version_major == 1)
                {
                    int referencePlane = 0;
                    double thickness = 0;
                    double edgeAngle = 0;
                    AC_BuildingMaterial buildingMaterial = new AC_BuildingMaterial();
                    buildingMaterial.Read(reader.FindChunk("AC_Slab_BuildingMaterial"));
                    AC_Composite composite = new AC_Composite();
                    composite.Read(reader.FindChunk("AC_Slab_Composite"));

                    this.Value = new SlabManaged()
                    {
                        //Retrieve coordinate array chunk:
                        Polyline = Utility.IO.Read<PolyLineManaged>(reader.FindChunk("AC_Slab_Polyline")),
                          
                        //Retrieve optional subelements if present:
                        Thickness = reader.TryGetDouble("AC_Slab_Thickness", ref thickness) ? (double?)thickness : null,
                        EdgeAngle = reader.TryGetDouble("AC_Slab_EdgeAngle", ref edgeAngle) ? (double?)edgeAngle : null,
                        ReferencePlane = reader.TryGetInt32("AC_Slab_ReferencePlane", ref referencePlane) ? (int?)referencePlane : null,
                        BuildingMaterial = buildingMaterial.Value,
                        Composite = composite.Value,
                    };
                }
            }
            catch (Exception e)
            {
                //If the reader is not at the correct chunk or we reached the last chunk, NullReferenceException is thrown, and we just ignore it.
                //This means that the program is still trying to read but have reached the end of the chunk hierarchy.
                //We ignore it only in this place, because we know that only an old AC_GeometricGoo<GrassHopperConnection.SlabManaged> can throw a NullReferenceException here,
                //since it does not contain a version chunk.
                if (e.GetType() != typeof(NullReferenceException)) { throw; }
            }
            return base.Read(reader);
        }

        /// <summary>
        /// A null Value adds nothing beyond base.Write. The chunk and value names used here must
        /// match the ones Read looks up.
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            if (Value != null)
            {
                //Write versioning into root chunk.
                writer.SetVersion(GetType().Name, new GH_Version(Value.Version.Major, Value.Version.Minor, Value.Version.Revision));

                //Add a child chunk:
                GH_IWriter arrayChunk = writer.CreateChunk("AC_Slab_Polyline");
                Utility.IO.Write(arrayChunk, Value.Polyline);

                //Write non-null values
                if(Value.Thickness != null){ writer.SetDouble("AC_Slab_Thickness", Value.Thickness.GetValueOrDefault()); }
                if (Value.EdgeAngle != null) { writer.SetDouble("AC_Slab_EdgeAngle", Value.EdgeAngle.GetValueOrDefault()); }
                if (Value.ReferencePlane != null) { writer.SetInt32("AC_Slab_ReferencePlane", Value.ReferencePlane.GetValueOrDefault()); }

                // Both chunks are created whether or not BuildingMaterial or Composite is set,
                // each wrapping whatever value the slab holds.
                new AC_BuildingMaterial(Value.BuildingMaterial).Write(writer.CreateChunk("AC_Slab_BuildingMaterial"));
                new AC_Composite(Value.Composite).Write(writer.CreateChunk("AC_Slab_Composite"));
            }
            return base.Write(writer);
        }

        /// <summary>
        /// Unlike Duplicate, which wraps the same SlabManaged, this wraps the object returned by
        /// CloneForTransform.
        /// </summary>
        public override IGH_GeometricGoo DuplicateGeometry()
        {
            return new AC_Slab((SlabManaged)this.Value.CloneForTransform());
        }
        /// <remarks>Not implemented.</remarks>
        public override IGH_GeometricGoo Morph(SpaceMorph xmorph)
        {
            throw new NotImplementedException();
        }
        /// <remarks>Not implemented.</remarks>
        public override IGH_GeometricGoo Transform(Transform xform)
        {
            throw new NotImplementedException();
        }
    }
}
