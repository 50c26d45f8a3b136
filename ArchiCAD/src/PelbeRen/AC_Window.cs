/*
 * Wraps a WindowManaged value as Grasshopper geometric goo, builds a preview solid for it and
 * saves its placement fields. CalculatePreview finds the host wall by scanning the active canvas
 * for wall components and wall parameters. For each one it asks ArchiCADObjectManager for the
 * element that matches the window's OwnerGuid and OwnerIndex. It then sweeps a slanted opening
 * profile along the wall, straight or curved, for the window width and adds the capped Brep to
 * mPreviewBreps. Read and Write store the horizontal position, anchor point and sill height under
 * matching keys; the last two are optional.
 */
using System;
using Grasshopper;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using Rhino;
using Rhino.Collections;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using GH_IO.Serialization;
using GrassHopperConnection;
using PelbeRen.Wrappers;
using PelbeRen.Resources;

namespace PelbeRen
{
    /// <summary>
    /// Wrapper Class for Grasshopper
    /// </summary>
    public sealed class AC_Window : AC_GDLGoo<WindowManaged>
    {
        #region Construction/Destruction
        /// <summary>
        /// Value less constructor
        /// </summary>
        public AC_Window()
            : base()
        {
        }
        /// <summary>
        /// Value constructor
        /// </summary>
        /// <param name="elem"></param>
        public AC_Window(WindowManaged elem)
            : base(elem)
        {
        }
        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="source"></param>
        public AC_Window(AC_Window source)
            : base(source)
        {
        }
        #endregion

        #region Protected members
        /// <summary>
        /// Returns true only when mPreviewBreps holds a Brep at the end. A missing host wall, a
        /// null or unknown anchor point, or any exception while building the geometry gives false.
        /// </summary>
        protected override bool CalculatePreview()
        {
            WindowManaged _window = m_value;

            // get wall element from document
            WallManaged _wall = null;
            if (Instances.ActiveCanvas != null && Instances.ActiveCanvas.Document != null)
            {
                // The first wall component or wall parameter for which the object manager returns
                // data under the window's OwnerGuid and OwnerIndex ends the search. The loop
                // breaks on that match even when its Element is not a WallManaged; in that case
                // _wall stays null and the method returns false.
                foreach (IGH_DocumentObject obj in Instances.ActiveCanvas.Document.Objects)
                {
                    if (obj is AC_WallComponent)
                    {
                        AC_WallComponent _wallComponent = obj as AC_WallComponent;
                        IAC_GeometricGoo _acGeoType = ArchiCADObjectManager.Instance.GetArchiCADDataType(_window.OwnerGuid, _window.OwnerIndex, _wallComponent);
                        if (_acGeoType != null)
                        {
                            _wall = _acGeoType.Element as WallManaged;
                            break;
                        }
                    }
                    // Wall parameters are checked as well as wall components, because the owner
                    // identity set by the window component can point at either kind of canvas
                    // object.
                    if (obj is AC_WallPersistentGeometryParam)
                    {
                        AC_WallPersistentGeometryParam _wallParam = obj as AC_WallPersistentGeometryParam;
                        IAC_GeometricGoo _acGeoType = ArchiCADObjectManager.Instance.GetArchiCADDataType(_window.OwnerGuid, _window.OwnerIndex, _wallParam);
                        if (_acGeoType != null)
                        {
                            _wall = _acGeoType.Element as WallManaged;
                            break;
                        }
                    }
                }
            }

            if (_wall == null) return false;

            try
            {
                double _width = UnitConverter.ConvertFromAC2GrassHopper(_window.Width);
                double _height = UnitConverter.ConvertFromAC2GrassHopper(_window.Height);

                double _hDistance;
                // A null anchor point throws here, and the catch at the end turns that into a
                // false result, so a window whose anchor point was never set gets no preview.
                if (_window.AnchorPoint == null)
                {
                    throw new ArgumentException();
                }

                // Turns the stored position into the distance from the wall start to the opening's
                // first edge. Example with HPosition 2.0 and width 0.9 after conversion: anchor 0
                // (centre) gives 1.55, anchor -1 (far edge) gives 1.1, and anchor 1 (first edge)
                // gives 2.0. Any other value throws and the preview fails.
                switch ((int)_window.AnchorPoint)
                {
                    case 0:
                        _hDistance = UnitConverter.ConvertFromAC2GrassHopper(_window.HPosition) - _width / 2;
                        break;
                    case -1:
                        _hDistance = UnitConverter.ConvertFromAC2GrassHopper(_window.HPosition) - _width;
                        break;
                    case 1:
                        _hDistance = UnitConverter.ConvertFromAC2GrassHopper(_window.HPosition);
                        break;
                    default:
                        throw new ArgumentException();
                }

                // _localThk is the depth of the opening across the wall, and _slantAngle is its
                // lean, where π/2 means vertical. A structure type not handled below leaves the
                // depth at 0 and the slant vertical.
                double _localThk = 0.0;
                double _slantAngle = Math.PI / 2;

                switch (_wall.StructureType)
                {
                    case ModelElemStructureType.BasicStructure:
                        // The 0.100 is added in ArchiCAD units before conversion, so the opening
                        // is slightly deeper than the wall thickness.
                        _localThk = UnitConverter.ConvertFromAC2GrassHopper(_wall.Thickness.GetValueOrDefault() + 0.100);
                        break;

                    case ModelElemStructureType.BuildingMaterialStructure:
                        // Only profile type 0 uses the composite thickness and reads the outside
                        // slant angle. Other profiles use the plain thickness and stay vertical.
                        if (_wall.ProfileType == 0)
                        {
                            if (_wall.Composite != null)
                            {
                                _localThk = UnitConverter.ConvertFromAC2GrassHopper(Utility.GetCompoziteThickness(_wall.Composite) + 0.100);
                            }
                            else
                            {
                                _localThk = UnitConverter.ConvertFromAC2GrassHopper(_wall.Thickness.GetValueOrDefault() + 0.100);
                            }

                            // A wall with no outside slant angle falls back to vertical.
                            _slantAngle = _wall.OutsideSlantAngle.GetValueOrDefault(Math.PI / 2);
                        }
                        else
                        {
                            _localThk = UnitConverter.ConvertFromAC2GrassHopper(_wall.Thickness.GetValueOrDefault() + 0.100);
                        }
                        break;

                    case ModelElemStructureType.CompositeStructure:
                        // Composite walls always use the plain Thickness; the slant is read only
                        // for profile type 0.
                        if (_wall.ProfileType == 0)
                        {
                            _slantAngle = _wall.OutsideSlantAngle.GetValueOrDefault(Math.PI / 2);
                        }
                        _localThk = UnitConverter.ConvertFromAC2GrassHopper(_wall.Thickness.GetValueOrDefault() + 0.100);
                        break;
                }

                // Both wall ends are raised by the sill height while still in ArchiCAD units and
                // then converted, so the profile starts at the bottom of the opening.
                var _start = new PointManaged(_wall.StartPoint.x, _wall.StartPoint.y, _wall.StartPoint.z + _window.SillHeight.GetValueOrDefault());
                var _end = new PointManaged(_wall.EndPoint.x, _wall.EndPoint.y, _wall.EndPoint.z + _window.SillHeight.GetValueOrDefault());

                UnitConverter.ConvertFromAC2GrassHopper<PointManaged, PointManaged>(_start, out _start);
                UnitConverter.ConvertFromAC2GrassHopper<PointManaged, PointManaged>(_end, out _end);

                var _L = new Point3dList(5);

                double sinus = Math.Sin(_slantAngle);
                double cosinus = Math.Cos(_slantAngle);
                // deltaH is the horizontal lean of the top edge over the window height,
                // height·cot(slant). Example: a height of 1.2 at a 60° slant gives about 1.2·0.577
                // ≈ 0.69. At π/2 the cosine is about zero and the lean vanishes.
                double deltaH = cosinus * _height / sinus;
                double deltaHHole = UnitConverter.ConvertFromAC2GrassHopper(_window.SillHeight.GetValueOrDefault());
                // deltaHHole is the horizontal lean gathered from the wall base up to the sill
                // height; it pushes the whole profile sideways.
                deltaHHole = cosinus * deltaHHole / sinus;

                PolylineCurve _section;
                Curve _path;

                // A wall whose arc angle is within the model angle tolerance is treated as
                // straight. Otherwise the opening follows an arc through the wall's start, middle
                // and end points.
                if (Math.Abs(_wall.ArcAngle) < RhinoDoc.ActiveDoc.ModelAngleToleranceRadians)
                {
                    double _wallLength = Math.Sqrt(Math.Pow(_end.x - _start.x, 2) + Math.Pow(_end.y - _start.y, 2));
                    PointManaged _tangent = new PointManaged((_end.x - _start.x) / _wallLength, (_end.y - _start.y) / _wallLength, 0);

                    Vector3d _referenceAxis = new Vector3d(_end.x - _start.x, _end.y - _start.y, 0);
                    // Moves the start point along the wall by the horizontal distance, onto the
                    // opening's first edge.
                    _start.x = _start.x + _tangent.x * _hDistance;
                    _start.y = _start.y + _tangent.y * _hDistance;

                    // A plan perpendicular to the wall: the tangent turned clockwise for slants
                    // below π and counter-clockwise otherwise. It is used only to push the profile
                    // sideways by deltaHHole.
                    PointManaged _perpX = (_slantAngle < Math.PI) ? new PointManaged(_tangent.y, -(_tangent.x), _tangent.z) : new PointManaged(-(_tangent.y), (_tangent.x), _tangent.z);

                    // _displacement is cos(slant)·depth. It shifts the far face so that the
                    // quadrilateral follows the slant, and it is about zero at π/2.
                    double _displacement = cosinus * _localThk;
                    _start.x = _start.x + _perpX.x * deltaHHole;
                    _start.y = _start.y + _perpX.y * deltaHHole;
                    // The profile is drawn in a local frame where the wall runs along +X: all
                    // points share X, Y runs across the wall and Z points up. The order is bottom
                    // near face, top near face leaned by deltaH, top far face, bottom far face,
                    // then the first point again to close the loop. At π/2 this is a rectangle
                    // localThk wide and _height tall, centred on the start point.
                    _L.Add(_start.x, _start.y - _localThk / 2, _start.z);
                    _L.Add(_start.x, _start.y - _localThk / 2 - deltaH, _start.z + _height);
                    _L.Add(_start.x, _start.y + _localThk / 2 - deltaH - cosinus * _displacement, _start.z + _height + sinus * _displacement);
                    _L.Add(_start.x, _start.y + _localThk / 2 - cosinus * _displacement, _start.z + sinus * _displacement);
                    _L.Add(_start.x, _start.y - _localThk / 2, _start.z);

                    _section = new PolylineCurve(_L);

                    Vector3d _vectorX = new Vector3d(1, 0, 0);
                    // VectorAngle only returns 0 to π, so when the wall points towards negative Y
                    // the angle is replaced by 2π minus it to give the full turn from +X.
                    double _angle = Vector3d.VectorAngle(_referenceAxis, _vectorX);
                    if (_end.y - _start.y < 0)
                    {
                        _angle = (Math.PI * 2) - _angle;
                    }
                    // Rotating about Z at the shifted start turns the local frame onto the wall,
                    // so the profile ends up lying across the wall.
                    _section.Rotate(_angle, new Vector3d(0, 0, 1), new Point3d(_start.x, _start.y, _start.z));

                    // The sweep rail is drawn along +X for the window width from the same start
                    // and then rotated by the same angle, so it runs along the wall from the first
                    // edge.
                    _path = new LineCurve(new Point3d(_start.x, _start.y, _start.z), new Point3d(_start.x + _width, _start.y, _start.z));
                    _path.Rotate(_angle, new Vector3d(0, 0, 1), new Point3d(_start.x, _start.y, _start.z));
                }
                else
                {
                    // The wall midpoint is raised by the sill height and converted in the same way
                    // as the ends, so all three arc points lie at sill level.
                    PointManaged _arcMiddlePoint = new PointManaged(_wall.MidPoint.x, _wall.MidPoint.y, (_window.SillHeight.GetValueOrDefault() + _wall.MidPoint.z));
                    UnitConverter.ConvertFromAC2GrassHopper<PointManaged, PointManaged>(_arcMiddlePoint, out _arcMiddlePoint);

                    Point3d _startPoint = new Point3d(_start.x, _start.y, _start.z);
                    Point3d _endPoint = new Point3d(_end.x, _end.y, _end.z);
                    Point3d _middlePoint = new Point3d(_arcMiddlePoint.x, _arcMiddlePoint.y, _arcMiddlePoint.z);

                    Arc _arc = new Arc(_startPoint, _middlePoint, _endPoint);
                    // Arc.TangentAt and PointAt take an angle, so each distance along the wall is
                    // divided by the radius to turn arc length into radians. Example: hDistance
                    // 1.5 on a radius of 6 gives 0.25.
                    Vector3d _radialVector = _arc.TangentAt(_hDistance / _arc.Radius);
                    PointManaged _perpX = (_slantAngle < Math.PI) ? new PointManaged(_radialVector.Y, -(_radialVector.X), _radialVector.Z) : new PointManaged(-(_radialVector.Y), (_radialVector.X), _radialVector.Z);

                    // Three arc points at the opening's first edge, middle and far edge. Each is
                    // then pushed sideways by deltaHHole along the perpendicular taken at the
                    // first edge.
                    _startPoint = new Point3d(_arc.PointAt(_hDistance / _arc.Radius));
                    _middlePoint = new Point3d(_arc.PointAt((_hDistance + _width / 2) / _arc.Radius));
                    _endPoint = new Point3d(_arc.PointAt((_hDistance + _width) / _arc.Radius));

                    _startPoint = new Point3d(_startPoint.X + _perpX.x * deltaHHole, _startPoint.Y + _perpX.y * deltaHHole, _startPoint.Z);
                    _middlePoint = new Point3d(_middlePoint.X + _perpX.x * deltaHHole, _middlePoint.Y + _perpX.y * deltaHHole, _middlePoint.Z);
                    _endPoint = new Point3d(_endPoint.X + _perpX.x * deltaHHole, _endPoint.Y + _perpX.y * deltaHHole, _endPoint.Z);

                    double _displacement = cosinus * _localThk;

                    // The same five-point profile as in the straight case, built in the local
                    // frame at the first edge.
                    _L.Add(_startPoint.X, _startPoint.Y - _localThk / 2, _startPoint.Z);
                    _L.Add(_startPoint.X, _startPoint.Y - _localThk / 2 - deltaH, _startPoint.Z + _height);
                    _L.Add(_startPoint.X, _startPoint.Y + _localThk / 2 - deltaH - cosinus * _displacement, _startPoint.Z + _height + sinus * _displacement);
                    _L.Add(_startPoint.X, _startPoint.Y + _localThk / 2 - cosinus * _displacement, _startPoint.Z + sinus * _displacement);
                    _L.Add(_startPoint.X, _startPoint.Y - _localThk / 2, _startPoint.Z);

                    _section = new PolylineCurve(_L);

                    // The profile is turned by the tangent's angle from +X at the first edge,
                    // mirrored to 2π minus it when the tangent points towards negative Y.
                    Vector3d _vectorX = _arc.TangentAt(_hDistance / _arc.Radius);
                    Vector3d _vectorWorldRef = new Vector3d(1, 0, 0);
                    double _angle = Vector3d.VectorAngle(_vectorX, _vectorWorldRef);
                    if (_vectorX.Y < 0)
                    {
                        _angle = (Math.PI * 2) - _angle;
                    }
                    _section.Rotate(_angle, new Vector3d(0, 0, 1), new Point3d(_startPoint.X, _startPoint.Y, _startPoint.Z));

                    // The rail is a new arc through the three shifted points, running from the
                    // opening's first edge to its far edge.
                    _arc = new Arc(_startPoint, _middlePoint, _endPoint);
                    _path = new ArcCurve(_arc);
                }

                if (_section.IsValid && _path.IsValid)
                {
                    // Sweeps the profile along the rail at the model tolerance and uses only the
                    // first resulting Brep. CapPlanarHoles closes its open ends and returns null
                    // when it cannot, in which case nothing is added.
                    Rhino.Geometry.Brep[] _sweep = Rhino.Geometry.Brep.CreateFromSweep(_path, _section, false, RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);

                    if (_sweep.Length > 0)
                    {
                        Rhino.Geometry.Brep _cleanSwept = _sweep[0].CapPlanarHoles(RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);

                        if (_cleanSwept != null)
                        {
                            mPreviewBreps.Add(_cleanSwept);
                        }
                    }
                }
                return mPreviewBreps.Count > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region Public Members

        #region Duplication Methods
        /// <summary>
        /// Standard duplication routine.
        /// </summary>
        /// <returns></returns>
        public override IGH_Goo Duplicate()
        {
            return new AC_Window(this);
        }
        #endregion

        #region Casting methods
        public override string ToString()
        {
            // ToString, TypeDescription and TypeName all return the same localized window label.
            return Resources.Resources.AC_Window_ToString_Window;
        }
        public override string TypeDescription
        {
            get { return Resources.Resources.AC_Window_ToString_Window; }
        }
        public override string TypeName
        {
            get { return Resources.Resources.AC_Window_ToString_Window; }
        }
        #endregion

        #region Transform Methods
        /// <summary>
        /// Standard duplication routine for geometry.
        /// </summary>
        /// <returns></returns>
        public override IGH_GeometricGoo DuplicateGeometry()
        {
            // Geometry duplication builds a new goo from the value's CloneForTransform result
            // instead of going through the copy constructor.
            return new AC_Window((WindowManaged)Value.CloneForTransform());
        }
        #endregion

        #region Serialization Methods
        public override bool Read(GH_IReader reader)
        {
            try
            {
                // The version stored under the "AC_Window" key selects the layout. Only major
                // version 1 is read, and any other major leaves Value as it was before base.Read.
                var _versionComponent = reader.GetVersion("AC_Window");

                switch (_versionComponent.major)
                {
                    case 1:
                        int _relativeToWall = 0;
                        double _relativeHeight = 0;

                        // Value is replaced by a new WindowManaged that holds only these three
                        // fields. AnchorPoint and SillHeight become null when their keys are
                        // missing, which matches Write leaving them out when null.
                        Value = new WindowManaged
                        {
                            HPosition = reader.GetDouble("AC_Window_HPos"),
                            AnchorPoint = (reader.TryGetInt32("AC_Window_AnchorPoint", ref _relativeToWall)) ? (int?)_relativeToWall : null,
                            SillHeight = (reader.TryGetDouble("AC_Window_SillHeight", ref _relativeHeight)) ? (double?)_relativeHeight : null,
                        };
                        break;
                }
            }
            catch (Exception ex)
            {
                // A NullReferenceException during reading is swallowed so that base.Read still
                // runs; every other exception propagates.
                if (ex.GetType() != typeof(NullReferenceException))
                    throw;
            }
            return base.Read(reader);
        }
        public override bool Write(GH_IWriter writer)
        {
            // Nothing window-specific is written when Value is null, and base.Write runs either
            // way.
            if (Value != null)
            {
                writer.SetVersion("AC_Window", new GH_IO.Types.GH_Version(Value.Version.Major, Value.Version.Minor, Value.Version.Revision));
                writer.SetDouble("AC_Window_HPos", Value.HPosition);
                if (Value.AnchorPoint != null)
                    writer.SetInt32("AC_Window_AnchorPoint", (int)Value.AnchorPoint);

                if (Value.SillHeight != null)
                    writer.SetDouble("AC_Window_SillHeight", (double)Value.SillHeight);
            }

            return base.Write(writer);
        }
        #endregion
        #endregion
    }
}
