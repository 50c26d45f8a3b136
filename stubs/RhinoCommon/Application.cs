// Stand-in for RhinoCommon (the CAD host's API): the application, its settings and geometry archives.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Rhino.Geometry;

namespace Rhino
{
    public static class RhinoApp
    {
        /// <summary>
        /// Never raised here, unlike RhinoCommon, which raises it as the application closes.
        /// </summary>
        public static event EventHandler Closing;

        /// <summary>There is no main window here.</summary>
        public static IntPtr MainWindowHandle() => IntPtr.Zero;
    }
}

namespace Rhino.ApplicationSettings
{
    public static class AppearanceSettings
    {
        /// <summary>The interface language as a Windows locale id (English, United States).</summary>
        public static int LanguageIdentifier { get; set; } = 1033;
    }

    /// <summary>
    /// GetDataFolder ignores currentUser here and gives the system temp folder, not Rhino's own
    /// data folder.
    /// </summary>
    public static class FileSettings
    {
        /// <summary>A folder for the application's data, ending with a directory separator.</summary>
        public static string GetDataFolder(bool currentUser) => Path.GetTempPath();
    }
}

namespace Rhino.FileIO
{
    public enum BinaryArchiveMode
    {
        Write = 2,
        ReadWrite = 3,
    }

    /// <summary>A file of geometry records: for each, its type name and its points (control points, vertices or face loops).</summary>
    public class BinaryArchiveFile
    {
        private readonly string mPath;
        private readonly BinaryArchiveMode mMode;
        private FileStream mStream;

        public BinaryArchiveFile(string filename, BinaryArchiveMode mode)
        {
            mPath = filename;
            mMode = mode;
        }

        public BinaryArchiveWriter Writer { get; private set; }

        public bool Open()
        {
            if (mMode != BinaryArchiveMode.Write && mMode != BinaryArchiveMode.ReadWrite)
                return false;
            mStream = new FileStream(mPath, FileMode.Create, FileAccess.Write);
            Writer = new BinaryArchiveWriter(new BinaryWriter(mStream));
            return true;
        }

        public void Close()
        {
            Writer?.Flush();
            mStream?.Dispose();
            mStream = null;
            Writer = null;
        }
    }

    public class BinaryArchiveWriter
    {
        private readonly BinaryWriter mWriter;

        internal BinaryArchiveWriter(BinaryWriter writer) { mWriter = writer; }

        internal void Flush() => mWriter.Flush();

        /// <summary>
        /// Writes a type name, a point count and coordinates only, not the full openNURBS object
        /// that RhinoCommon writes; geometry of any other type gets a count of zero.
        /// </summary>
        public void WriteGeometry(GeometryBase value)
        {
            mWriter.Write(value.GetType().Name);
            var points = new List<Point3d>();
            switch (value)
            {
                case Curve curve:
                    points.AddRange(curve.ToNurbsCurve().Points.Select(cp => cp.Location));
                    break;
                case Mesh mesh:
                    points.AddRange(mesh.Vertices.Select(v => (Point3d)v));
                    break;
                case Brep brep:
                    foreach (BrepLoop loop in brep.Loops)
                        points.AddRange(loop.To3dCurve().ToNurbsCurve().Points.Select(cp => cp.Location));
                    break;
                case Point point:
                    points.Add(point.Location);
                    break;
            }
            mWriter.Write(points.Count);
            foreach (Point3d p in points)
            {
                mWriter.Write(p.X);
                mWriter.Write(p.Y);
                mWriter.Write(p.Z);
            }
        }
    }
}
