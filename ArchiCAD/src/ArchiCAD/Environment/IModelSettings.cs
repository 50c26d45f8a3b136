/*
 * Read-only model settings: scale factor, distance display precision, and absolute and angular
 * tolerances, the angular one named in radians.
 */
using System;

namespace ArchiCAD.Environment
{
    public interface IModelSettings
    {
        double ScaleFactor { get; }

        int DistanceDisplayPrecision { get; }

        double ModelAngleToleranceRadians { get; }

        double ModelAbsoluteTolerance { get; }
    }
}
