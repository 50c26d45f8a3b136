/*
 * Wraps a profile attribute as Grasshopper goo and saves it to, and restores it from, a document.
 * Write stores a version tag, the wall, beam and column flags, a component type, two stretch
 * flags, and each hatch polyline in its own indexed chunk through IO.Write. Read checks the major
 * version and rebuilds the same fields, reading the polylines back through IO.Read in index order.
 */
using System;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.Kernel.Types;
using GrassHopperConnection;
using Utility;

namespace PelbeRen.ArchiCADAttributes 
{
    public sealed class AC_Profile : AC_Attribute<ProfileAttributeManaged>
    {
        public AC_Profile()
        {
            Value = null;
        }

        public AC_Profile(ProfileAttributeManaged attribute)
        {
            Value = attribute;
        }

        /// <summary>
        /// Passes the current Value to the new wrapper, so a null Value gives an invalid duplicate.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new AC_Profile(Value);
        }

        public override bool IsValid => (Value != null);

        public override string ToString()
        {
            return (Value != null) ? Value.Name : string.Empty;
        }

        public override string TypeDescription => Resources.Resources.AC_Profile_TypeDescription_Profile;

        public override string TypeName => Resources.Resources.AC_Profile_TypeDescription_Profile;

        /// <summary>
        /// Base data goes first. A failure there stops the write, and a null Value writes only the
        /// base part.
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            if (!base.Write(writer))
                return false;

            if (Value != null)
            {
                writer.SetVersion("AC_Profile", new GH_Version(Value.Version.Major, Value.Version.Minor, Value.Version.Revision));
                writer.SetBoolean("AC_Profile_WallType", Value.WallType);
                writer.SetBoolean("AC_Profile_BeamType", Value.BeamType);
                writer.SetBoolean("AC_Profile_ColumnType", Value.ColumnType);
                writer.SetInt32("AC_Profile_ComponentType", Value.ComponentType);
                writer.SetBoolean("AC_Profile_VerticalStretch", Value.VerticalStretch);
                writer.SetBoolean("AC_Profile_HorizontalStretch", Value.HorizontalStretch);
                // The count is stored ahead of the chunks so Read knows how many indexed polyline
                // chunks to fetch. For example, two polylines give chunks 0 and 1.
                writer.SetInt32("AC_Profile_PolylineCount", Value.HatchPolys.Count);
                for (var i = 0; i < Value.HatchPolys.Count; i++)
                {
                    IO.Write(writer.CreateChunk("AC_Profile_Polylines", i), Value.HatchPolys[i]);
                }
            }

            return true;
        }

        /// <summary>
        /// Only major version 1 is handled. Other majors leave Value unchanged and the method still
        /// returns true.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            if (!base.Read(reader))
                return false;

            try
            {
                var version = reader.GetVersion("AC_Profile");
                switch (version.major)
                {
                    case 1:
                        // Polylines are gathered first and assigned to HatchPolys after the scalar
                        // fields are read.
                        var polys = new System.Collections.Generic.List<PolyLineManaged>();
                        var count = reader.GetInt32("AC_Profile_PolylineCount");
                        for (var i = 0; i < count; i++)
                        {
                            polys.Add(IO.Read<PolyLineManaged>(reader.FindChunk("AC_Profile_Polylines", i)));
                        }

                        Value.WallType = reader.GetBoolean("AC_Profile_WallType");
                        Value.BeamType = reader.GetBoolean("AC_Profile_BeamType");
                        Value.ColumnType = reader.GetBoolean("AC_Profile_ColumnType");
                        // ComponentType is written as a 32-bit integer and narrowed back here with
                        // a short cast.
                        Value.ComponentType = (short)reader.GetInt32("AC_Profile_ComponentType");
                        Value.VerticalStretch = reader.GetBoolean("AC_Profile_VerticalStretch");
                        Value.HorizontalStretch = reader.GetBoolean("AC_Profile_HorizontalStretch");
                        Value.HatchPolys = polys;
                        break;
                }
            }
            catch(Exception ex) 
            {
                // A NullReferenceException is swallowed and reading reports success. Other
                // exceptions propagate.
                if (ex.GetType() != typeof(NullReferenceException))
                    throw;
            }

            return true;
        }
    }

}
