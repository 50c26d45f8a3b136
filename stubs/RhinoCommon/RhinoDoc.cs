// Stand-in for RhinoCommon (the CAD host's API): the active document with its units, tolerances and objects.
using System;
using Rhino.DocObjects;
using Rhino.DocObjects.Tables;

namespace Rhino
{
    public enum UnitSystem
    {
        Millimeters = 2,
        Meters = 4,
    }

    public class DocumentEventArgs : EventArgs
    {
        public DocumentEventArgs(RhinoDoc document) { Document = document; }

        public RhinoDoc Document { get; }
    }

    /// <summary>A model in meters (absolute tolerance 0.001, angle tolerance one degree) until a caller changes it.</summary>
    public class RhinoDoc
    {
        private UnitSystem mModelUnitSystem = UnitSystem.Meters;

        public RhinoDoc()
        {
            Objects = new ObjectTable(this);
            Groups = new GroupTable();
        }

        public static RhinoDoc ActiveDoc { get; set; } = new RhinoDoc();

        public static event EventHandler<DocumentEventArgs> DocumentPropertiesChanged;

        /// <summary>Setting it raises DocumentPropertiesChanged.</summary>
        public UnitSystem ModelUnitSystem
        {
            get => mModelUnitSystem;
            set
            {
                mModelUnitSystem = value;
                DocumentPropertiesChanged?.Invoke(this, new DocumentEventArgs(this));
            }
        }

        public double ModelAbsoluteTolerance { get; set; } = 0.001;
        public double ModelAngleToleranceRadians { get; set; } = Math.PI / 180.0;
        public int DistanceDisplayPrecision { get; set; } = 3;

        public ObjectTable Objects { get; }
        public GroupTable Groups { get; }

        public ObjectAttributes CreateDefaultAttributes() => new ObjectAttributes();
    }
}
