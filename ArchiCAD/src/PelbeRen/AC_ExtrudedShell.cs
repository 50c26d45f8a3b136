/*
 * Builds the Rhino preview geometry for an extruded shell and saves and loads its settings in
 * Grasshopper files. CalculatePreview turns the stored 2D profile into curves and offsets them by
 * the shell thickness, leaning the profile when a distortion angle is set. It then sweeps that
 * outline straight down the local Z axis and trims the ends with planes for any tilted end faces.
 * The results are moved into model placement and appended to the base class's mPreviewBreps list.
 * Write stores required fields every time and optional ones only when they are set, and Read turns
 * missing optional fields back into null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelbeRen.ArchiCADAttributes;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GrassHopperConnection;
using GH_IO.Serialization;
using GH_IO.Types;
using Rhino;
using Rhino.Geometry;

namespace PelbeRen
{
    /// <summary>
    /// Extruded shell type for <see cref="AC_Component"/>.
    /// </summary>
    public sealed class AC_ExtrudedShell : AC_ShellGoo<ExtrudedShellManaged>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AC_ExtrudedShell"/> class.
        /// </summary>
        public AC_ExtrudedShell() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="AC_ExtrudedShell"/> class.
        /// </summary>
        /// <param name="elem">The shell element to be cloned.</param>
        public AC_ExtrudedShell(ExtrudedShellManaged elem) : base(elem) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="AC_ExtrudedShell"/> class.
        /// </summary>
        /// <param name="source">The shell element to be cloned.</param>
        public AC_ExtrudedShell(AC_ExtrudedShell source) : base(source) { }

        #region AC_GeometricBaseBrepElement implementation

        /// <summary>
        /// Calculate the preview values. They will be stored in the base Brep list.
        /// </summary>
        /// <returns>Returns true on success.</returns>
        protected override bool CalculatePreview()
        {
            // Every later step reads shape data from this one value, in local coordinates before
            // aTransAll is applied.
            ExtrudedShellManaged shell = Value;

            //Parameters
            double thickness;
            // A core-veneer structure with a composite takes its thickness from the composite's
            // layers; any other structure uses Thickness, and a missing Thickness gives zero.
            if (shell.StructureType == ModelElemStructureType.StructureType_CoreVeneer && shell.Composite != null)
                thickness = UnitConverter.ConvertFromAC2GrassHopper(Utility.GetCompoziteThickness(shell.Composite));
            else
                thickness = UnitConverter.ConvertFromAC2GrassHopper(shell.Thickness ?? 0);
            // The sign picks the side the offset goes to: Flipped true keeps the thickness
            // positive, while false or null makes it negative.
            thickness *= shell.Flipped ?? false ? 1 : -1;

            // Global 3D Rhino transformation
            Transform aTransAll = Rhino.Geometry.Transform.ChangeBasis(Utility.AC2RhinoPlane(shell.Transformation), Plane.WorldXY);
            // Rhino Profile
            List<Curve> aRhProfile = Utility.ACToRhinoPoly(shell.Polyline);
            // Starting point of the Profile in Rhino
            Point3d aOrg = aRhProfile.First().PointAtStart;
            // Transformation to correct angle
            Transform aDistortTrans = Rhino.Geometry.Transform.Identity;
            // A distortion angle within model tolerance of 90 degrees means no shear; a null angle
            // counts as 90 degrees here and so is not sheared.
            if (Math.Abs((shell.DistortionAng ?? Math.PI / 2) - Math.PI / 2) > RhinoDoc.ActiveDoc.ModelAbsoluteTolerance)
            {
                // The shear factor is the tangent of the angle's departure from 90 degrees, so 90
                // gives 0 and 45 degrees gives 1 along Y per unit of X.
                double aTan = Math.Tan(Math.PI / 2 - (shell.DistortionAng ?? Math.PI / 2));
                // This is only reached when the angle differs from 90 degrees; otherwise the
                // identity transform leaves the profile unchanged.
                aDistortTrans = Rhino.Geometry.Transform.Shear(Plane.WorldXY, new Vector3d(1, 0, 0), new Vector3d(0, aTan, 0), new Vector3d(0, 0, 1));
            }
            // Corrected Rhino profile
            List<Curve> aRhProfileCheck = Utility.ShearCurveList(aRhProfile, aDistortTrans);
            // Shape direction in Rhino
            Point2DManaged aShapeDir = shell.ShapeDirection;
            // This line runs through the origin along the shape direction. The tilt code measures
            // profile distances from it and uses its direction as the axis that turns the cut
            // planes.
            Line aDirLine = new Line(Point3d.Origin, new Point3d(aShapeDir.X, aShapeDir.Y, 0));

            // Compound curves - offset and original
            List<Curve> aALLComp = Utility.OffsetCurveList(aRhProfileCheck, thickness, true);
            // The offset curves and the profile are joined together, so a closed band is formed
            // only when the two connect into one loop.
            aALLComp.AddRange(aRhProfileCheck);

            // Join cutves
            Curve[] allcurvesComp = Curve.JoinCurves(aALLComp);
            // A single joined curve means a closed section that can be swept and capped into a
            // solid.
            bool isSolid = true;
            if (allcurvesComp.Length != 1)
            {
                // If the band does not join, the bare profile is swept alone as an open surface
                // with no thickness.
                allcurvesComp = Curve.JoinCurves(aRhProfileCheck);
                if (allcurvesComp.Length != 1)
                {
                    // Nothing is added to the preview when even the bare profile splits into
                    // several pieces.
                    return false;
                }
                isSolid = false;
            }
            Curve allcurves = allcurvesComp[0];

            // The angle comes from the X component alone, so ShapeDirection is taken to have unit
            // length. Acos only covers 0 to pi, and the Y sign picks the lower half: (0, -1) gives
            // pi/2, which becomes 3pi/2.
            double rot = Math.Acos(shell.ShapeDirection.X);

            if (shell.ShapeDirection.Y < 0)
            {
                rot = Math.PI * 2 - rot;
            }

            // The component in this document sets ShapeDirection to (1, 0), which gives rot 0 and
            // no rotation.
            if (rot != 0)
                allcurves.Rotate(rot, new Vector3d(0, 0, 1), Point3d.Origin);

            // maxHypoth is the profile's largest distance from the direction line. zMovBeg and
            // zMovEnd are extra sweep lengths at each end, so that a tilted cut plane passes
            // through the whole section.
            double maxHypoth = 0;
            double zMovBeg = 0;
            double zMovEnd = 0;

            // A null tilt counts as 90 degrees, a square end.
            double begAngle = shell.BegPlaneTilt ?? Math.PI / 2;
            double endAngle = shell.EndPlaneTilt ?? Math.PI / 2;

            // A tilt within tolerance of 90 degrees is a square end and needs no cut; a null tilt
            // counts as 90 degrees, a square end that is not cut.
            bool begAngleCheck = Math.Abs((Math.PI / 2) - begAngle) > RhinoDoc.ActiveDoc.ModelAbsoluteTolerance;
            bool endAngleCheck = Math.Abs((Math.PI / 2) - endAngle) > RhinoDoc.ActiveDoc.ModelAbsoluteTolerance;

            // Both cut planes start at world XY and are only moved or turned when their tilt check
            // is true.
            Plane aMCutPlane = new Plane(Plane.WorldXY);
            Plane aMCutEnd = new Plane(Plane.WorldXY);

            double length = shell.ExtrusionLength;
            if (begAngleCheck || endAngleCheck)
            {
                // Distances are measured on the profile before shear and rotation.
                foreach (Curve curve in aRhProfile)
                {
                    ArcCurve arc = curve as ArcCurve;
                    // For an arc, the distance of its centre plus its radius bounds how far it
                    // reaches. Other curves contribute only their end point, measured to the
                    // infinite line.
                    double distance = arc != null ? aDirLine.DistanceTo(arc.Arc.Center, false) + arc.Arc.Radius : aDirLine.DistanceTo(curve.PointAtEnd, false);
                    if (distance > maxHypoth)
                    {
                        maxHypoth = distance;
                    }
                }

                if (begAngleCheck)
                {
                    if (begAngle < Math.PI / 2)
                    {
                        // An acute tilt leans across the whole section, so the extension covers
                        // the cotangent times the widest reach plus the thickness and a 0.01
                        // margin. For example, 45 degrees, maxHypoth 2 and thickness 0.3 give 1 ×
                        // 2.31 = 2.31.
                        zMovBeg = Math.Abs(1 / Math.Tan(begAngle)) * (maxHypoth + Math.Abs(thickness) + 0.01);
                    }
                    else
                    {
                        // An obtuse tilt only needs to clear the thickness, for example 0.3 /
                        // tan(120°) in magnitude, about 0.17.
                        zMovBeg = Math.Abs(1 / Math.Tan(begAngle)) * Math.Abs(thickness);
                    }

                    // The sweep grows by this amount so that material extends past the start cut
                    // plane.
                    length += zMovBeg;

                    aMCutPlane.Translate(aOrg - Point3d.Origin);
                    double rotBeg = begAngle - Math.PI / 2;
                    // The plane is turned about the shape direction by the tilt minus 90 degrees,
                    // so 60 degrees gives -30 degrees.
                    aMCutPlane.Rotate(rotBeg, aDirLine.Direction);
                }

                if (endAngleCheck)
                {
                    if (endAngle < Math.PI / 2)
                    {
                        zMovEnd = Math.Abs(1 / Math.Tan(endAngle)) * (maxHypoth + Math.Abs(thickness) + 0.01);
                    }
                    else
                    {
                        zMovEnd = Math.Abs(1 / Math.Tan(endAngle)) * Math.Abs(thickness);
                    }

                    length += zMovEnd;

                    // The end plane sits at the original ExtrusionLength below the profile start,
                    // not at the extended length.
                    aMCutEnd.Translate(aOrg - Point3d.Origin - new Vector3d(0, 0, shell.ExtrusionLength));
                    // Flipping reverses the normal, so the end cut keeps the side opposite to the
                    // one the start cut keeps. The turn below uses the reversed sign for the same
                    // reason.
                    aMCutEnd.Flip();
                    double rotEnd = Math.PI / 2 - endAngle;
                    aMCutEnd.Rotate(rotEnd, aDirLine.Direction);
                }
            }

            Vector3d translateVec = new Vector3d(0, 0, zMovBeg);
            // The profile is raised by zMovBeg so the sweep begins above the start plane. With
            // ExtrusionLength 3, zMovBeg 1 and zMovEnd 0.5, the sweep runs from z = 1 down to z =
            // 1 - 4.5 = -3.5.
            allcurves.Translate(translateVec);

            // The rail is a straight line from the curve's start point, straight down by the full
            // length. isSolid asks for a closed sweep, and any result other than one brep means
            // failure.
            Brep[] aExtruded = Brep.CreateFromSweep(new LineCurve(allcurves.PointAtStart, allcurves.PointAtStart - new Vector3d(0, 0, length)), allcurves, isSolid, RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);
            if (aExtruded.Length != 1)
            {
                return false;
            }

            // Capping only happens for solids, and a failed CapPlanarHoles returns null, in which
            // case the uncapped brep is kept. Capping is applied again after each trim because
            // cutting opens the brep.
            Func<Brep, Brep> capped = bs => isSolid && bs != null ? bs.CapPlanarHoles(RhinoDoc.ActiveDoc.ModelAbsoluteTolerance) ?? bs : bs;

            Brep aFirstCut = capped(aExtruded[0]);

            if (begAngleCheck)
            {
                // A trim can return several pieces or none. With none, nothing is added, yet the
                // method still returns true.
                Brep[] aFirstFirstOut = aFirstCut.Trim(aMCutPlane, RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);
                foreach (Brep fbs in aFirstFirstOut)
                {
                    Brep aFirstFirstOutCapped = capped(fbs);
                    if (endAngleCheck)
                    {
                        Brep[] aFirstFirstOuts = aFirstFirstOutCapped.Trim(aMCutEnd, RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);
                        foreach (Brep secBrp in aFirstFirstOuts)
                        {
                            Brep secBrpCapped = capped(secBrp);
                            // Each piece is placed in the model only after cutting, because the
                            // cut planes are defined in local coordinates.
                            secBrpCapped.Transform(aTransAll);
                            mPreviewBreps.Add(secBrpCapped);
                        }
                    }
                    else
                    {
                        aFirstFirstOutCapped.Transform(aTransAll);
                        mPreviewBreps.Add(aFirstFirstOutCapped);
                    }
                }
            }
            else if (endAngleCheck)
            {
                Brep[] aFirstFirstOuts = aFirstCut.Trim(aMCutEnd, RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);
                foreach (Brep secBrp in aFirstFirstOuts)
                {
                    Brep secBrpCapped = capped(secBrp);
                    secBrpCapped.Transform(aTransAll);
                    mPreviewBreps.Add(secBrpCapped);
                }
            }
            else
            {
                // With both ends square, the single capped sweep is placed in the model as it is.
                aFirstCut.Transform(aTransAll);
                mPreviewBreps.Add(aFirstCut);
            }

            return true;
        }

        #endregion AC_GeometricBaseBrepElement implementation

        #region IGH_Goo implementation


        /// <summary>
        /// Duplicates this instance.
        /// </summary>
        /// <returns>Returns a duplicate of this instance.</returns>
        public override IGH_Goo Duplicate()
        {
            // The copy constructor passes this instance on to the base class constructor.
            return new AC_ExtrudedShell(this);
        }

        /// <summary>
        /// Gets a string that represents this type.
        /// </summary>
        /// <returns>Returns a string that represents this type.</returns>
        public override string ToString()
        {
            // ToString, TypeDescription and TypeName all return the same resource string.
            return Resources.Resources.AC_ExtrudedShell_ToString_Extruded_Shell;
        }

        /// <summary>
        /// Gets a short description of this type.
        /// </summary>
        public override string TypeDescription
        {
            get
            {
                return Resources.Resources.AC_ExtrudedShell_ToString_Extruded_Shell;
            }
        }

        /// <summary>
        /// Gets the name of the type.
        /// </summary>
        public override string TypeName
        {
            get
            {
                return Resources.Resources.AC_ExtrudedShell_ToString_Extruded_Shell;
            }
        }
        #endregion IGH_Goo implementation            

        #region IGH_ISerializable Members

        /// <summary>
        /// Read serialized extruded shape data from a GH_IReader object input and assign it to a new instance of this component.
        /// </summary>
        /// <param name="reader">GH_IReader is responsible for reading data from a GH_IO type chunk.</param>
        /// <returns>Returns true on success.</returns>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                // Only major version 1 is handled. Any other major leaves Value unchanged and goes
                // straight on to base.Read.
                GH_Version aGHVersion = reader.GetVersion("AC_ExtShell");
                switch (aGHVersion.major)
                {
                    case 1:
                        {
                            // These hold the TryGet outputs. A field absent from the file becomes
                            // null rather than its default, matching Write, which skips null
                            // fields.
                            double thickness = 0;
                            bool flipped = false;
                            double distortionAngle = 0;
                            double begPlaneTilt = 0;
                            double endPlaneTilt = 0;

                            AC_BuildingMaterial aBuildMaterial = new AC_BuildingMaterial();
                            // Building material and composite are stored in their own chunks and
                            // decoded by their wrapper classes.
                            aBuildMaterial.Read(reader.FindChunk("AC_ExtShell_BuildingMaterial"));

                            AC_Composite aComposite = new AC_Composite();
                            aComposite.Read(reader.FindChunk("AC_ExtShell_Composite"));

                            // A new managed object replaces Value, so earlier field values on this
                            // instance are not carried over.
                            Value = new ExtrudedShellManaged
                            {
                                ExtrusionLength = reader.GetDouble("AC_ExtShell_ExtrusionLength"),
                                Polyline = Utility.IO.Read<PolyLine2DManaged>(reader.FindChunk("AC_ExtShell_Polyline2D")),
                                ShapeDirection =
                                    new Point2DManaged(reader.GetDouble("AC_ExtShell_ShapeDirection_X"),
                                        reader.GetDouble("AC_ExtShell_ShapeDirection_Y")),
                                Thickness = reader.TryGetDouble("AC_ExtShell_Thickness", ref thickness)
                                    ? (double?)thickness
                                    : null,
                                Flipped = reader.TryGetBoolean("AC_ExtShell_Flipped", ref flipped) ? (bool?)flipped : null,
                                DistortionAng = reader.TryGetDouble("AC_ExtShell_DistortionAng", ref distortionAngle)
                                    ? (double?)distortionAngle
                                    : null,
                                BegPlaneTilt = reader.TryGetDouble("AC_ExtShell_BegPlaneTilt", ref begPlaneTilt)
                                    ? (double?)begPlaneTilt
                                    : null,
                                EndPlaneTilt = reader.TryGetDouble("AC_ExtShell_EndPlaneTilt", ref endPlaneTilt)
                                    ? (double?)endPlaneTilt
                                    : null,
                                BuildingMaterial = aBuildMaterial.Value,
                                Composite = aComposite.Value
                            };
                        }
                        break;
                }

            }
            catch (Exception ex)
            {
                // A NullReferenceException is swallowed so that base.Read still runs, while every
                // other exception is rethrown.
                if (ex.GetType() == typeof(NullReferenceException))
                {
                }
                else
                {
                    throw;
                }
            }
            // The base class reads its own data after this shell's fields, the same order Write
            // uses.
            return base.Read(reader);
        }

        /// <summary>
        /// Write the contents of this extruded shape to a GH_IWriter object.
        /// </summary>
        /// <param name="writer">GH_IWriter is responsible for writing data to a GH_IO type chunk.</param>
        /// <returns>Returns true on success.</returns>
        public override bool Write(GH_IWriter writer)
        {
            // With a null Value, only the base data is written.
            if (Value != null)
            {
                // The major version written here is what Read switches on.
                writer.SetVersion("AC_ExtShell",
                                  new GH_Version(Value.Version.Major, Value.Version.Minor, Value.Version.Revision));

                // The profile, extrusion length and shape direction are written every time, and
                // Read expects them.
                Utility.IO.Write(writer.CreateChunk("AC_ExtShell_Polyline2D"), Value.Polyline);
                writer.SetDouble("AC_ExtShell_ExtrusionLength", Value.ExtrusionLength);
                writer.SetDouble("AC_ExtShell_ShapeDirection_X", Value.ShapeDirection.X);
                writer.SetDouble("AC_ExtShell_ShapeDirection_Y", Value.ShapeDirection.Y);
                // Optional fields are written only when set, so their absence in the file stands
                // for null.
                if (Value.BegPlaneTilt != null)
                {
                    writer.SetDouble("AC_ExtShell_BegPlaneTilt", Value.BegPlaneTilt.Value);
                }
                if (Value.DistortionAng != null)
                {
                    writer.SetDouble("AC_ExtShell_DistortionAng", Value.DistortionAng.Value);
                }
                if (Value.EndPlaneTilt != null)
                {
                    writer.SetDouble("AC_ExtShell_EndPlaneTilt", Value.EndPlaneTilt.Value);
                }
                if (Value.Thickness != null)
                {
                    writer.SetDouble("AC_ExtShell_Thickness", Value.Thickness.Value);
                }
                if (Value.Flipped != null)
                {
                    writer.SetBoolean("AC_ExtShell_Flipped", Value.Flipped.Value);
                }

                // Both chunks are always created, even when the material or composite is null,
                // because Read looks up both chunks by name.
                new AC_BuildingMaterial(Value.BuildingMaterial).Write(writer.CreateChunk("AC_ExtShell_BuildingMaterial"));
                new AC_Composite(Value.Composite).Write(writer.CreateChunk("AC_ExtShell_Composite"));
            }
            return base.Write(writer);
        }

        #endregion IGH_ISerializable Members
    }
}
