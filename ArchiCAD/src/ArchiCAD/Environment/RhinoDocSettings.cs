/*
 * Supplies model settings from the Rhino document that is active when each property is read, with
 * nothing cached between reads. ScaleFactor turns the document's unit system into the number of
 * those units in one meter.
 */
using System;

namespace ArchiCAD.Environment
{
    public class RhinoDocSettings : IModelSettings
    {
        /// <summary>
        /// Example: a document in millimeters gives 1000, so 2.5 m becomes 2500 model units, and a
        /// document in feet gives 3.28084.
        /// </summary>
        public double ScaleFactor => RhinoDocSettings.GetScaleFactor(Rhino.RhinoDoc.ActiveDoc.ModelUnitSystem);

        public int DistanceDisplayPrecision => Rhino.RhinoDoc.ActiveDoc.DistanceDisplayPrecision;

        public double ModelAngleToleranceRadians => Rhino.RhinoDoc.ActiveDoc.ModelAngleToleranceRadians;

        public double ModelAbsoluteTolerance => Rhino.RhinoDoc.ActiveDoc.ModelAbsoluteTolerance;

        private static double GetScaleFactor(Rhino.UnitSystem us)
        {
            // Matches on the enum's name through ToString. Any unit name not listed falls through
            // to 1.0, and None and the two printer units return 1 explicitly.
            switch (us.ToString())
            {
                case "None": return 1.0;
                case "Microns": return 1e6;
                case "Millimeters": return 1e3;
                case "Centimeters": return 1e2;
                case "Meters": return 1;
                case "Kilometers": return 1e-3;
                case "Microinches": return 3.93701e7;
                case "Mils": return 3.93700787e4;
                case "Inches": return 3.93701e1;
                case "Feet": return 3.28084;
                case "Miles": return 6.21371e-4;
                case "Nanometers": return 1e9;
                case "Angstroms": return 1e10;
                case "Decimeters": return 1e1;
                case "Dekameters": return 1e-1;
                case "Hectometers": return 1e-2;
                case "Megameters": return 1e-6;
                case "Gigameters": return 1e-9;
                case "Yards": return 1.09361;
                case "PrinterPoint": return 1;
                case "PrinterPica": return 1;
                case "NauticalMile": return 5.39957e-4;
                case "Astronomical": return 6.68458712e-12;
                case "Lightyears": return 1.05702341e-16;
                case "Parsecs": return 3.24077929e-17;
            }

            return 1.0;
        }
    }
}
