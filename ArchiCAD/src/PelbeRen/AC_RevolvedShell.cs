/*
 * Wraps a RevolvedShellManaged value as Grasshopper data. It builds a preview from the shell's 2D
 * profile polyline and saves and restores every shell field through the Grasshopper archive.
 * CalculatePreview splits the profile into runs at straight segments lying below Y tolerance. It
 * hands each run to Utility.CalculateBrepInternal together with mPreviewBreps. Write stores each
 * nullable field only when it has a value. For major version 1, Read restores any absent field as
 * null, and base.Read then handles the shared state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GrassHopperConnection;
using Rhino;
using Rhino.Geometry;

namespace PelbeRen
{
    public sealed class AC_RevolvedShell : AC_ShellGoo<RevolvedShellManaged>
    {
        public AC_RevolvedShell()
        {
        }

        public AC_RevolvedShell(RevolvedShellManaged elem) : base(elem) { }
        public AC_RevolvedShell(AC_RevolvedShell source) : base(source) { }

        /// <summary>
        /// Returns false when the profile converts to no curves. Otherwise it returns true only if
        /// every run produced a Brep, and All stops at the first run that fails, so later runs
        /// never reach mPreviewBreps.
        /// </summary>
        protected override bool CalculatePreview()
        {
            RevolvedShellManaged CurrentValue = Value;

       
            var locLists = new List<List<Curve>>();
            var locList = new List<Curve>();


            var tempList = CurrentValue.PolyLine.ACToRhinoPoly();


            if (tempList.Count == 0)
            {
               return false;
            }
              
            // Example: in the profile (1,2)→(4,3)→(4,0)→(1,0)→(1,2), the segment (4,0)→(1,0) has
            // both ends at Y 0. That segment is dropped and splits the rest into the runs
            // [(1,2)→(4,3), (4,3)→(4,0)] and [(1,0)→(1,2)].
            foreach (var t in tempList)
            {
                if (t.IsLinear())
                {
           

                    var pa = t.PointAtStart;
                    // Only a linear segment whose start and end both have Y below the model
                    // tolerance acts as a separator. Any other segment stays in the current run,
                    // including (1,0)→(1,2) above and any arc touching Y 0.
                    if (pa.Y < RhinoDoc.ActiveDoc.ModelAbsoluteTolerance)
                    {
                        if (t.PointAtEnd.Y < RhinoDoc.ActiveDoc.ModelAbsoluteTolerance)
                        {
                            if (locList.Count != 0)
                            {
                                locLists.Add(locList);
                            }

                            // A new list is started after the run is added to locLists, so the
                            // run stored here is kept.
                            locList = new List<Curve>();
                            continue;
                        }
                    }
                }

                locList.Add(t);
            }

            // The last run is added even when empty, for example when the profile ends with a
            // separator segment.
            locLists.Add(locList);

            return locLists.All(locList1 => Utility.CalculateBrepInternal(CurrentValue, mPreviewBreps, locList1));
        }

        public override IGH_Goo Duplicate()
        {
            return new AC_RevolvedShell(this);
        }

        public override string ToString()
        {
            return Resources.Resources.AC_RevolvedShell_ToString_Revolved_Shell;
        }

        public override string TypeDescription
        {
            get { return Resources.Resources.AC_RevolvedShell_ToString_Revolved_Shell; }
        }

        public override string TypeName
        {
            get { return Resources.Resources.AC_RevolvedShell_ToString_Revolved_Shell; }
        }

        /// <summary>
        /// Value is rebuilt only when the archived AC_RevolvedShell version has major 1; any other
        /// version leaves Value as it was and goes straight to base.Read. A NullReferenceException
        /// inside the block is swallowed, while any other exception propagates.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                var version = reader.GetVersion("AC_RevolvedShell");
                if (version.major == 1)
                {
                    double th = 0.0;
                    bool fb = false;
                    var point2D = new GH_IO.Types.GH_Point2D();
                    double revAng = 0.0, begAngle = 0.0, distVec = 0.0;

                    var locbuildMatCont = new PelbeRen.ArchiCADAttributes.AC_BuildingMaterial();
                    locbuildMatCont.Read(reader.FindChunk("AC_RevolvedShell_BuildingMaterial"));
                    var locCompCont = new ArchiCADAttributes.AC_Composite();
                    locCompCont.Read(reader.FindChunk("AC_RevolvedShell_Composite"));
                    var temp = this;

                    var revManaged = new RevolvedShellManaged();
                    revManaged.AxisBase = Utility.IO.Read<TransContainer>(reader.FindChunk("AC_RevolvedShell_Axis"));
                    revManaged.PolyLine = Utility.IO.Read<PolyLine2DManaged>(reader.FindChunk("AC_RevolvedShell_Polyline"));
                    // Each TryGet leaves its field null when the key is absent, which matches
                    // Write skipping null fields.
                    revManaged.Thickness = reader.TryGetDouble("AC_RevolvedShell_Thickness", ref th) ? (double?)th : null;
                    revManaged.Flipped = reader.TryGetBoolean("AC_RevolvedShell_Flipped", ref fb) ? (bool?)fb : null;
                    revManaged.DistortionAng = reader.TryGetDouble("AC_RevolvedShell_DistortionAng", ref distVec) ? (double?)distVec : null;
                    revManaged.RevAng = reader.TryGetDouble("AC_RevolvedShell_RevAng", ref revAng) ? (double?)revAng : null;
                    revManaged.BegAngle = reader.TryGetDouble("AC_RevolvedShell_BegAngle", ref begAngle) ? (double?) begAngle : null;
                    // TryGetPoint2D only tests for the key here; the coordinates are fetched again
                    // through GetPoint2D.
                    revManaged.DistortionVec = reader.TryGetPoint2D("AC_RevolvedShell_DistortionVec", ref point2D)
                        ? new Point2DManaged(reader.GetPoint2D("AC_RevolvedShell_DistortionVec").x, reader.GetPoint2D("AC_RevolvedShell_DistortionVec").y)
                        : null;
                    // Material and composite come from the child chunks read at the top of this
                    // block.
                    revManaged.BuildingMaterial = locbuildMatCont.Value;
                    revManaged.Composite = locCompCont.Value;

                temp.Value = revManaged;
                }

            }
            catch (Exception exc)
            {
                if (exc.GetType() != typeof(NullReferenceException)) throw;
            }

            return base.Read(reader);
        }

        /// <summary>
        /// Nothing of the shell is written when Value is null. The version tag comes from
        /// Value.Version, and Read requires that tag to have major 1.
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            if (Value != null)
            {
                writer.SetVersion("AC_RevolvedShell", new GH_IO.Types.GH_Version(Value.Version.Major, Value.Version.Minor,  Value.Version.Revision));
                Utility.IO.Write(writer.CreateChunk("AC_RevolvedShell_Axis"), Value.AxisBase);
                Utility.IO.Write(writer.CreateChunk("AC_RevolvedShell_Polyline"), Value.PolyLine);
                if (Value.RevAng != null) writer.SetDouble("AC_RevolvedShell_RevAng", (double)Value.RevAng);
                if (Value.BegAngle != null) writer.SetDouble("AC_RevolvedShell_BegAngle", (double)Value.BegAngle);
                if (Value.DistortionAng != null) writer.SetDouble("AC_RevolvedShell_DistortionAng", (double)Value.DistortionAng);
                if (Value.DistortionVec != null)
                    writer.SetPoint2D("AC_RevolvedShell_DistortionVec", new GH_IO.Types.GH_Point2D(Value.DistortionVec.X, Value.DistortionVec.Y));
                if (Value.Thickness != null) writer.SetDouble("AC_RevolvedShell_Thickness", (double)Value.Thickness);
                if (Value.Flipped != null) writer.SetBoolean("AC_RevolvedShell_Flipped", (bool)Value.Flipped);
                // Material and composite are written as child chunks through their wrapper types;
                // Read restores them from the same chunk names.
                new PelbeRen.ArchiCADAttributes.AC_BuildingMaterial(Value.BuildingMaterial).Write(writer.CreateChunk("AC_RevolvedShell_BuildingMaterial"));
                new ArchiCADAttributes.AC_Composite(Value.Composite).Write(writer.CreateChunk("AC_RevolvedShell_Composite"));
            }

            return base.Write(writer);
        }
    }
}
