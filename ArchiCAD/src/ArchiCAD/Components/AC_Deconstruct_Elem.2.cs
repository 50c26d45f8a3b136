/*
 * Supplies a family of sealed Grasshopper components, one per element kind, that differ only in
 * the display strings, icon, component GUID and serialization version key they give a shared
 * deconstruct base, which holds the inputs, outputs and solving. Each class sets mVersion in its
 * constructor. Write stores that version under a class-specific key before calling base.Write.
 * Read looks a key up again, checks the major number and then calls base.Read, swallowing only a
 * NullReferenceException raised on the way. Hatch, Roof and Slab each come as an Obsolete V1 class
 * at major 1 and a current class at major 2. Each pair shares its display strings, icon and
 * version key and differs only in ComponentGuid.
 */
using System;
using System.Linq;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Documentation;

using ArchiCAD.HeaderFiles;

namespace ArchiCAD.Components
{
    /// <summary>
    /// The Deconstruct element component serves as base class for the specific components of the ArchiCAD elements.
    /// </summary>
    public abstract class AC_Deconstruct_Elem : AC_Deconstruct_Header
    {

    }

    /// <summary>
    /// Derives from the AC_Deconstruct_Elem class.
    /// </summary>
    public sealed class AC_Deconstruct_Door : AC_Deconstruct_Elem
    {
        /// <summary>
        /// Initializes a new instance of the AC_Deconstruct_Door class.
        /// </summary>
        public AC_Deconstruct_Door()
            : base(Resources.Resources.AC_Decons_Door_Comp_Name, Resources.Resources.AC_Decons_Door_Comp_NickName, Resources.Resources.AC_Decons_Door_Comp_Description,
                    Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct)
        {
            // GH_Version(1, 0, 0) gives major 1, minor 0 and revision 0. Write stores this value
            // under the door key, and Read compares only its major part.
            this.mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
        }

        /// <summary>
        /// Override of Icon property
        /// </summary>
        protected override System.Drawing.Bitmap Icon => Resources.ImageResources.Door_deco;

        /// <summary>
        /// Component Guid
        /// </summary>
        public override Guid ComponentGuid => new Guid("{A37C88F6-8969-4AF2-8DD2-C9F9F0491E47}");

        /// <summary>
        /// Read function
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            // The try covers only the version lookup and the switch. A NullReferenceException
            // there is dropped and control still reaches base.Read below.
            try
            {
                // The version starts default-constructed so that, when the key is absent,
                // TryGetVersion leaves it as is and the if below skips the switch.
                GH_IO.Types.GH_Version ver = new GH_IO.Types.GH_Version();
                // TryGetVersion returns false rather than failing when the archive holds no
                // "AC_DeconstructDoor" entry. Read then goes straight to base.Read.
                if (reader.TryGetVersion("AC_DeconstructDoor", ref ver))
                {
                    // Only the major number selects a branch; minor and revision are ignored. For
                    // example, 1.0.0 and 1.4.2 both give 1 here.
                    int version = ver.major;
                    switch (version)
                    {
                        // Major 1 is the value this class writes. It matches here and adds no
                        // step. Any other major, such as 2, falls through the switch with nothing
                        // done.
                        case 1:                

                            break;
                    }
                }
            }
            catch (Exception e)
            {
                // The check is on the exact runtime type. A plain NullReferenceException is
                // dropped, but every other exception, including a type derived from
                // NullReferenceException, is rethrown with its stack kept, and base.Read is then
                // never reached.
                if (e.GetType() != typeof(NullReferenceException))
                    throw;
            }
            // This runs whether the key was found and matched case 1, was found with another
            // major, or was missing, so the base data is read in each of those paths.
            return base.Read(reader);
        }

        /// <summary>
        /// Write function
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // The version entry is written before base.Write, under the same key Read asks for. If
            // the key changes here but not in Read, TryGetVersion would return false and the
            // switch would be skipped.
            writer.SetVersion("AC_DeconstructDoor", this.mVersion);
            // The base result is returned unchanged; this override only adds the version entry.
            return base.Write(writer);
        }
    }

    /// <summary>
    /// Derives from the AC_Deconstruct_Elem class.
    /// </summary>
    public sealed class AC_Deconstruct_Shell_Extruded : AC_Deconstruct_Elem
    {

        /// <summary>
        /// Initializes a new instance of the AC_Deconstruct_Shell_Extruded class.
        /// </summary>
        public AC_Deconstruct_Shell_Extruded()
            : base(Resources.Resources.AC_Deconstruct_Ext_Shell_Comp_Name, Resources.Resources.AC_Deconstruct_Ext_Shell_Comp_NickName, Resources.Resources.AC_Deconstruct_Ext_Shell_Comp_Description,
                    Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct)
        {
            // Major 1 is written under the extruded-shell key by Write below and compared by Read.
            this.mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
        }

        /// <summary>
        /// Override of Icon property
        /// </summary>
        protected override System.Drawing.Bitmap Icon => Resources.ImageResources.ExShell_deco_blue;

        /// <summary>
        /// Component Guid
        /// </summary>
        public override Guid ComponentGuid => new Guid("{8856920F-5A08-466A-86D0-6B91E7AD8811}");

        /// <summary>
        /// Read function
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            // Only a NullReferenceException from the lookup or the switch is absorbed here;
            // anything else leaves Read before base.Read.
            try
            {
                // Unlike the door and window classes, this calls GetVersion with no existence
                // check. What happens when the key is missing depends on the reader, and only a
                // NullReferenceException from that call is absorbed by the catch.
                GH_IO.Types.GH_Version ver = reader.GetVersion("AC_ExtrudedShell_DeconstructComponent");
                int version = ver.major;
                // The switch acts on the major number alone. Major 1 hits the empty case; any
                // other value passes through with no effect.
                switch (version)
                {
                    case 1:

                        break;
                }
            }
            catch (Exception e)
            {
                // Exact-type match again: a NullReferenceException is ignored and the base read
                // still runs, while any other exception type propagates to the caller.
                if (e.GetType() != typeof(NullReferenceException))
                    throw;
            }
            // The base read follows the version step on every path that does not rethrow.
            return base.Read(reader);
        }

        /// <summary>
        /// Write function
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // This uses the same key string that Read passes to GetVersion, so a saved version is
            // found when loading.
            writer.SetVersion("AC_ExtrudedShell_DeconstructComponent", this.mVersion);
            // This returns whatever the base writer reports, after the version is stored.
            return base.Write(writer);
        }
    }

    /// <summary>
    /// Derives from the AC_Deconstruct_Elem class.
    /// </summary>
    [Obsolete]
    public sealed class AC_Deconstruct_Hatch_V1 : AC_Deconstruct_Elem
    {
        /// <summary>
        /// Initializes a new instance of the AC_Deconstruct_Hatch_V1 class.
        /// </summary>
        public AC_Deconstruct_Hatch_V1()
            : base(Resources.Resources.AC_Decons_Hatch_Comp_Name, Resources.Resources.AC_Decons_Hatch_Comp_NickName, Resources.Resources.AC_Decons_Hatch_Comp_Description,
                    Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct)
        {
            // This Obsolete class writes major 1. The current AC_Deconstruct_Hatch uses the same
            // "FillDeconstructComponent" key but writes major 2, and their ComponentGuid values
            // tell them apart.
            this.mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
        }

        /// <summary>
        /// Override of Icon property
        /// </summary>
        protected override System.Drawing.Bitmap Icon => Resources.ImageResources.Fill_deco;

        /// <summary>
        /// Component Guid
        /// </summary>
        public override Guid ComponentGuid => new Guid("{DEEF5256-768E-4284-9D78-9884D1D716DC}");

        /// <summary>
        /// Read function
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            // Version errors other than an exact NullReferenceException end Read here; a
            // NullReferenceException is dropped and loading continues with base.Read.
            try
            {
                // This key is shared with AC_Deconstruct_Hatch, so the string must change in both
                // classes together or neither will find what the other wrote.
                GH_IO.Types.GH_Version ver = reader.GetVersion("FillDeconstructComponent");
                int version = ver.major;
                // Major 1, the value this class writes, lands on the empty case. Major 2, written
                // by the current hatch class under the same key, matches no case and passes
                // straight through.
                switch (version)
                {
                    case 1:

                        break;
                }
            }
            catch (Exception e)
            {
                // Only the exact NullReferenceException type is dropped; every other exception is
                // rethrown with its stack kept.
                if (e.GetType() != typeof(NullReferenceException))
                    throw;
            }
            // Base state is read after the version step, whatever major was found.
            return base.Read(reader);
        }

        /// <summary>
        /// Write function
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // The shared key is written with major 1 before base data, mirroring the lookup in
            // Read.
            writer.SetVersion("FillDeconstructComponent", this.mVersion);
            return base.Write(writer);
        }
    }

    /// <summary>
    /// Derives from the AC_Deconstruct_Elem class.
    /// </summary>
    public sealed class AC_Deconstruct_Hatch : AC_Deconstruct_Elem
    {
        /// <summary>
        /// Initializes a new instance of the AC_Deconstruct_Hatch class.
        /// </summary>
        public AC_Deconstruct_Hatch()
            : base(Resources.Resources.AC_Decons_Hatch_Comp_Name, Resources.Resources.AC_Decons_Hatch_Comp_NickName, Resources.Resources.AC_Decons_Hatch_Comp_Description,
                    Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct)
        {
            // Major 2 sets this class apart from AC_Deconstruct_Hatch_V1, which writes major 1
            // under the same key.
            this.mVersion = new GH_IO.Types.GH_Version(2, 0, 0);
        }

        /// <summary>
        /// Override of Icon property
        /// </summary>
        protected override System.Drawing.Bitmap Icon => Resources.ImageResources.Fill_deco;

        /// <summary>
        /// Component Guid
        /// </summary>
        public override Guid ComponentGuid => new Guid("{BBEB0D73-EF2E-44DB-A54A-25B6D98E0DD5}");

        /// <summary>
        /// Read function
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            // The guarded block holds only the version step; base.Read is outside it and runs
            // unless a rethrow happens.
            try
            {
                // The lookup uses the same key as the V1 class, so the version found can be 1 or 2
                // depending on what the archive holds.
                GH_IO.Types.GH_Version ver = reader.GetVersion("FillDeconstructComponent");
                int version = ver.major;
                // Worked case: data written by this class has major 2, which skips case 1 and does
                // nothing. An archive holding major 1 under this key hits case 1, which also does
                // nothing.
                switch (version)
                {
                    case 1:

                        break;
                }
            }
            catch (Exception e)
            {
                // A NullReferenceException is ignored; any other exception type leaves Read before
                // base.Read.
                if (e.GetType() != typeof(NullReferenceException))
                    throw;
            }
            // Base deserialization runs after the version check on every non-throwing path.
            return base.Read(reader);
        }

        /// <summary>
        /// Write function
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // Major 2 is stored under the key shared with the V1 class, ahead of the base data.
            writer.SetVersion("FillDeconstructComponent", this.mVersion);
            return base.Write(writer);
        }
    }

    /// <summary>
    /// Derives from the AC_Deconstruct_Elem class.
    /// </summary>
    public sealed class AC_Deconstruct_Mesh : AC_Deconstruct_Elem
    {
        /// <summary>
        /// Initializes a new instance of the AC_Deconstruct_Mesh class.
        /// </summary>
        public AC_Deconstruct_Mesh()
            : base(Resources.Resources.AC_Deconstruct_Mesh_Comp_Name, Resources.Resources.AC_Deconstruct_Mesh_Comp_NickName, Resources.Resources.AC_Deconstruct_Mesh_Comp_Description,
                    Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct)
        {
            // Major 1 goes into the archive under the mesh key when the component is written.
            this.mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
        }

        /// <summary>
        /// Override of Icon property
        /// </summary>
        protected override System.Drawing.Bitmap Icon => Resources.ImageResources.Mesh_deco;

        /// <summary>
        /// Component Guid
        /// </summary>
        public override Guid ComponentGuid => new Guid("{36888315-7026-4A5A-B03B-53E38FDAEE9F}");

        /// <summary>
        /// Read function
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // GetVersion is called without a presence check. A NullReferenceException from it
                // is absorbed; any other error escapes Read.
                GH_IO.Types.GH_Version ver = reader.GetVersion("MeshDeconstructComponent");
                int version = ver.major;
                // Only the major part is tested; the stored 1.0.0 matches case 1, which adds no
                // work.
                switch (version)
                {
                    case 1:

                        break;
                }
            }
            catch (Exception e)
            {
                // An exception of exactly NullReferenceException type is swallowed; others are
                // rethrown unchanged.
                if (e.GetType() != typeof(NullReferenceException))
                    throw;
            }
            // The mesh component's base data is read after the version step.
            return base.Read(reader);
        }

        /// <summary>
        /// Write function
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // This writes the key Read asks for, so the version is found again when loading.
            writer.SetVersion("MeshDeconstructComponent", this.mVersion);
            return base.Write(writer);
        }
    }

    /// <summary>
    /// Derives from the AC_Deconstruct_Elem class.
    /// </summary>
    public sealed class AC_Deconstruct_Morph_Curve : AC_Deconstruct_Elem
    {

        /// <summary>
        /// Initializes a new instance of the AC_Deconstruct_Morph_Curve class.
        /// </summary>
        public AC_Deconstruct_Morph_Curve()
            : base(Resources.Resources.AC_Deconstruct_Morph_Comp_Name, Resources.Resources.AC_Deconstruct_Morph_Comp_NickName, Resources.Resources.AC_Deconstruct_Morph_Comp_Description,
                    Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct)
        {
            // Major 1 is recorded under the morph key by Write.
            this.mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
        }

        /// <summary>
        /// Override of Icon property
        /// </summary>
        protected override System.Drawing.Bitmap Icon => Resources.ImageResources.Morph_deco;

        /// <summary>
        /// Component Guid
        /// </summary>
        public override Guid ComponentGuid => new Guid("{FA818CEC-53FE-47A1-B5C5-9EF1222BBB6F}");

        /// <summary>
        /// Read function
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // A NullReferenceException raised here is absorbed by the catch, and Read
                // continues to base.Read.
                GH_IO.Types.GH_Version ver = reader.GetVersion("AC_MorphDeconstructComponent");
                int version = ver.major;
                // Major 1 hits the empty case; other majors pass through with no effect.
                switch (version)
                {
                    case 1:

                        break;
                }
            }
            catch (Exception e)
            {
                // Other exception types propagate out of Read, so base.Read is not reached for
                // them.
                if (e.GetType() != typeof(NullReferenceException))
                    throw;
            }
            return base.Read(reader);
        }

        /// <summary>
        /// Write function
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // The key matches the one in Read, and the version is stored before base.Write adds
            // its entries.
            writer.SetVersion("AC_MorphDeconstructComponent", this.mVersion);
            return base.Write(writer);
        }
    }

    /// <summary>
    /// Derives from the AC_Deconstruct_Elem class.
    /// </summary>
    public sealed class AC_Deconstruct_Object : AC_Deconstruct_Elem
    {
        /// <summary>
        /// Initializes a new instance of the AC_Deconstruct_Object class.
        /// </summary>
        public AC_Deconstruct_Object()
            : base(Resources.Resources.AC_Decons_Object_Comp_Name, Resources.Resources.AC_Decons_Object_Comp_NickName, Resources.Resources.AC_Decons_Object_Comp_Description,
                    Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct)
        {
            // Major 1 is written under the object key and checked in Read.
            this.mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
        }

        /// <summary>
        /// Override of Icon property
        /// </summary>
        protected override System.Drawing.Bitmap Icon => Resources.ImageResources.ACObject_deco;

        /// <summary>
        /// Component Guid
        /// </summary>
        public override Guid ComponentGuid => new Guid("{B338278A-DD22-4C67-9345-0380F60E638E}");

        /// <summary>
        /// Read function
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // The object key is read directly with GetVersion. Only a NullReferenceException
                // from this call or the switch is absorbed.
                GH_IO.Types.GH_Version ver = reader.GetVersion("AC_ObjectDeconstructComponent");
                int version = ver.major;
                switch (version)
                {
                    // The major number 1 written by this class matches and does nothing further.
                    case 1:

                        break;
                }
            }
            catch (Exception e)
            {
                // An exact NullReferenceException is dropped here; any other exception type is
                // rethrown.
                if (e.GetType() != typeof(NullReferenceException))
                    throw;
            }
            // Base data is read after the version is looked at, on every path that does not
            // rethrow.
            return base.Read(reader);
        }

        /// <summary>
        /// Write function
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // This is the same key string as in Read, stored before base data.
            writer.SetVersion("AC_ObjectDeconstructComponent", this.mVersion);
            return base.Write(writer);
        }
    }

    /// <summary>
    /// Derives from the AC_Deconstruct_Elem class.
    /// </summary>
    public sealed class AC_Deconstruct_Polyline : AC_Deconstruct_Elem
    {
        /// <summary>
        /// Initializes a new instance of the AC_Deconstruct_Polyline class.
        /// </summary>
        public AC_Deconstruct_Polyline()
            : base(Resources.Resources.AC_Decons_Polyline_Comp_Name, Resources.Resources.AC_Decons_Polyline_Comp_NickName, Resources.Resources.AC_Decons_Polyline_Comp_Description,
                    Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct)
        {
            // Major 1 is stored under the polyline key.
            this.mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
        }

        /// <summary>
        /// Override of Icon property
        /// </summary>
        protected override System.Drawing.Bitmap Icon => Resources.ImageResources.Curve2D_deco;

        /// <summary>
        /// Component Guid
        /// </summary>
        public override Guid ComponentGuid => new Guid("{F8A8C927-D8B7-4F7A-816B-A114F683C9C2}");

        /// <summary>
        /// Read function
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // GetVersion runs with no existence check. A NullReferenceException from it is
                // swallowed, and other exceptions propagate.
                GH_IO.Types.GH_Version ver = reader.GetVersion("AC_PolylineDeconstructComponent");
                int version = ver.major;
                // The branch is chosen by major alone; version 1.x matches case 1 and does
                // nothing.
                switch (version)
                {
                    case 1:

                        break;
                }
            }
            catch (Exception e)
            {
                // Only the exact NullReferenceException type is dropped; the rest leave Read.
                if (e.GetType() != typeof(NullReferenceException))
                    throw;
            }
            return base.Read(reader);
        }

        /// <summary>
        /// Write function
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // The key agrees with Read, and the version is written ahead of the base data.
            writer.SetVersion("AC_PolylineDeconstructComponent", this.mVersion);
            return base.Write(writer);
        }
    }

    /// <summary>
    /// Derives from the AC_Deconstruct_Elem class.
    /// </summary>
    public sealed class AC_Deconstruct_Shell_Revolved : AC_Deconstruct_Elem
    {

        /// <summary>
        /// Initializes a new instance of the AC_Deconstruct_Shell_Revolved class.
        /// </summary>
        public AC_Deconstruct_Shell_Revolved()
            : base(Resources.Resources.AC_Deconstruct_Rev_Shell_Comp_Name, Resources.Resources.AC_Deconstruct_Rev_Shell_Comp_NickName, Resources.Resources.AC_Deconstruct_Rev_Shell_Comp_Description,
                    Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct)
        {
            // Major 1 is recorded under the revolved-shell key.
            this.mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
        }

        /// <summary>
        /// Override of Icon property
        /// </summary>
        protected override System.Drawing.Bitmap Icon => Resources.ImageResources.RevolvedSmall_deco;

        /// <summary>
        /// Component Guid
        /// </summary>
        public override Guid ComponentGuid => new Guid("{1F1AA217-5A6E-443E-804F-F16DFA9A94E2}");

        /// <summary>
        /// Read function
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // A NullReferenceException from this lookup is absorbed and the base read still
                // happens.
                GH_IO.Types.GH_Version ver = reader.GetVersion("AC_RevolvedShellDeconstructComponent");
                int version = ver.major;
                switch (version)
                {
                    case 1:

                        break;
                }
            }
            catch (Exception e)
            {
                // Any exception other than exactly NullReferenceException is rethrown, and
                // base.Read is skipped.
                if (e.GetType() != typeof(NullReferenceException))
                    throw;
            }
            return base.Read(reader);
        }

        /// <summary>
        /// Write function
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // The key matches Read's lookup, and the version is written before base.Write.
            writer.SetVersion("AC_RevolvedShellDeconstructComponent", this.mVersion);
            return base.Write(writer);
        }
    }

    /// <summary>
    /// Derives from the AC_Deconstruct_Elem class.
    /// </summary>
    [Obsolete]
    public sealed class AC_Deconstruct_Roof_V1 : AC_Deconstruct_Elem
    {
        /// <summary>
        /// Initializes a new instance of the AC_Deconstruct_Roof_V1 class.
        /// </summary>
        public AC_Deconstruct_Roof_V1()
            : base(Resources.Resources.AC_Deconstruct_Roof_Comp_Name, Resources.Resources.AC_Deconstruct_Roof_Comp_NickName, Resources.Resources.AC_Deconstruct_Roof_Comp_Description,
                    Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct)
        {
            // This Obsolete class writes major 1. AC_Deconstruct_Roof writes major 2 under the
            // same keys, and their ComponentGuid values tell them apart.
            this.mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
        }

        /// <summary>
        /// Override of Icon property
        /// </summary>
        protected override System.Drawing.Bitmap Icon => Resources.ImageResources.PlaneRoof_deco;

        /// <summary>
        /// Component Guid
        /// </summary>
        public override Guid ComponentGuid => new Guid("{F858F69E-89B2-4A09-8BBA-94E21E4A478A}");

        /// <summary>
        /// Read function
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // The read key is the same string AC_Deconstruct_Roof uses in its Read.
                GH_IO.Types.GH_Version ver = reader.GetVersion("AC_PlaneRoofDeconstructComponent");
                int version = ver.major;
                // Major 1 hits the empty case and major 2 passes through unmatched; either way
                // control then reaches base.Read.
                switch (version)
                {
                    case 1:

                        break;
                }
            }
            catch (Exception e)
            {
                // Only an exact NullReferenceException is swallowed; other exceptions end Read.
                if (e.GetType() != typeof(NullReferenceException))
                    throw;
            }
            return base.Read(reader);
        }

        /// <summary>
        /// Write function
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // Major 1 is stored under this string before the base data is written.
            writer.SetVersion("AC_PlaneRoofDeconstructCComponent", this.mVersion);
            return base.Write(writer);
        }
    }

    /// <summary>
    /// Derives from the AC_Deconstruct_Elem class.
    /// </summary>
    public sealed class AC_Deconstruct_Roof : AC_Deconstruct_Elem
    {
        /// <summary>
        /// Initializes a new instance of the AC_Deconstruct_Roof class.
        /// </summary>
        public AC_Deconstruct_Roof()
            : base(Resources.Resources.AC_Deconstruct_Roof_Comp_Name, Resources.Resources.AC_Deconstruct_Roof_Comp_NickName, Resources.Resources.AC_Deconstruct_Roof_Comp_Description,
                    Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct)
        {
            // Major 2 sets this class apart from AC_Deconstruct_Roof_V1, which writes major 1.
            this.mVersion = new GH_IO.Types.GH_Version(2, 0, 0);
        }

        /// <summary>
        /// Override of Icon property
        /// </summary>
        protected override System.Drawing.Bitmap Icon => Resources.ImageResources.PlaneRoof_deco;

        /// <summary>
        /// Component Guid
        /// </summary>
        public override Guid ComponentGuid => new Guid("{7981057D-44D2-4D80-8F02-F02F700EFB23}");

        /// <summary>
        /// Read function
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // The lookup uses the same read key as the V1 class.
                GH_IO.Types.GH_Version ver = reader.GetVersion("AC_PlaneRoofDeconstructComponent");
                int version = ver.major;
                // Worked case: a found major of 2 matches no case, and a major of 1 hits the empty
                // case. Neither changes anything before base.Read.
                switch (version)
                {
                    case 1:

                        break;
                }
            }
            catch (Exception e)
            {
                // An exact NullReferenceException is ignored and the base read still runs; other
                // exception types propagate.
                if (e.GetType() != typeof(NullReferenceException))
                    throw;
            }
            return base.Read(reader);
        }

        /// <summary>
        /// Write function
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // Major 2 is stored under this string ahead of the base data.
            writer.SetVersion("AC_PlaneRoofDeconstructCComponent", this.mVersion);
            return base.Write(writer);
        }
    }

    /// <summary>
    /// Derives from the AC_Deconstruct_Elem class.
    /// </summary>
    public sealed class AC_Deconstruct_Shell_Ruled : AC_Deconstruct_Elem
    {

        /// <summary>
        /// Initializes a new instance of the AC_Deconstruct_Shell_Ruled class.
        /// </summary>
        public AC_Deconstruct_Shell_Ruled()
            : base(Resources.Resources.AC_Deconstruct_Rul_Shell_Comp_Name, Resources.Resources.AC_Deconstruct_Rul_Shell_Comp_NickName, Resources.Resources.AC_Deconstruct_Rul_Shell_Comp_Description,
                    Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct)
        {
            // Major 1 is written under the ruled-shell key.
            this.mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
        }

        /// <summary>
        /// Override of Icon property
        /// </summary>
        protected override System.Drawing.Bitmap Icon => Resources.ImageResources.RuledSmall_deco;

        /// <summary>
        /// Component Guid
        /// </summary>
        public override Guid ComponentGuid => new Guid("{B983D8C8-05BC-41AE-9F42-FAB4DA9B5DD3}");

        /// <summary>
        /// Read function
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // A NullReferenceException from GetVersion is absorbed; other failures leave Read.
                GH_IO.Types.GH_Version ver = reader.GetVersion("AC_RuledShellDeconstructComponent");
                int version = ver.major;
                // Major 1 selects the empty case; any other major passes through with no effect.
                switch (version)
                {
                    case 1:

                        break;
                }
            }
            catch (Exception e)
            {
                if (e.GetType() != typeof(NullReferenceException))
                    throw;
            }
            return base.Read(reader);
        }

        /// <summary>
        /// Write function
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // The key matches Read, and the version is written before the base entries.
            writer.SetVersion("AC_RuledShellDeconstructComponent", this.mVersion);
            return base.Write(writer);
        }
    }

    /// <summary>
    /// Derives from the AC_Deconstruct_Elem class.
    /// </summary>
    [Obsolete]
    public sealed class AC_Deconstruct_Slab_V1 : AC_Deconstruct_Elem
    {
        /// <summary>
        /// Initializes a new instance of the AC_Deconstruct_Slab_V1 class.
        /// </summary>
        public AC_Deconstruct_Slab_V1()
            : base(Resources.Resources.AC_Deconstruct_Slab_Comp_Name, Resources.Resources.AC_Deconstruct_Slab_Comp_NickName, Resources.Resources.AC_Deconstruct_Slab_Comp_Description,
                    Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct)
        {
            // This Obsolete class writes major 1. AC_Deconstruct_Slab writes major 2 under the
            // same "AC_SlabDeconstructComponent" key, and their GUIDs differ.
            this.mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
        }

        /// <summary>
        /// Override of Icon property
        /// </summary>
        protected override System.Drawing.Bitmap Icon => Resources.ImageResources.Slab_deco;

        /// <summary>
        /// Component Guid
        /// </summary>
        public override Guid ComponentGuid => new Guid("{8286E904-30BD-4884-898A-9220F843E3FF}");

        /// <summary>
        /// Read function
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // This key is shared with AC_Deconstruct_Slab, so changing it in one class alone
                // stops the other from finding versions written under it.
                GH_IO.Types.GH_Version ver = reader.GetVersion("AC_SlabDeconstructComponent");
                int version = ver.major;
                // Major 1 hits the empty case; major 2 from the current slab class passes through
                // unmatched.
                switch (version)
                {
                    case 1:

                        break;
                }
            }
            catch (Exception e)
            {
                if (e.GetType() != typeof(NullReferenceException))
                    throw;
            }
            return base.Read(reader);
        }

        /// <summary>
        /// Write function
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // The shared key is stored with major 1 before base data.
            writer.SetVersion("AC_SlabDeconstructComponent", this.mVersion);
            return base.Write(writer);
        }
    }

    /// <summary>
    /// Derives from the AC_Deconstruct_Elem class.
    /// </summary>
    public sealed class AC_Deconstruct_Slab : AC_Deconstruct_Elem
    {
        /// <summary>
        /// Initializes a new instance of the AC_Deconstruct_Slab class.
        /// </summary>
        public AC_Deconstruct_Slab()
            : base(Resources.Resources.AC_Deconstruct_Slab_Comp_Name, Resources.Resources.AC_Deconstruct_Slab_Comp_NickName, Resources.Resources.AC_Deconstruct_Slab_Comp_Description,
                    Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct)
        {
            // Major 2 marks data written by this class, as opposed to the V1 slab class's major 1
            // under the same key.
            this.mVersion = new GH_IO.Types.GH_Version(2, 0, 0);
        }

        /// <summary>
        /// Override of Icon property
        /// </summary>
        protected override System.Drawing.Bitmap Icon => Resources.ImageResources.Slab_deco;

        /// <summary>
        /// Component Guid
        /// </summary>
        public override Guid ComponentGuid => new Guid("{55AC55AA-3192-473E-AAB3-66DC841FFD7D}");

        /// <summary>
        /// Read function
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // The lookup reads the shared slab key, so the major found can be 1 or 2.
                GH_IO.Types.GH_Version ver = reader.GetVersion("AC_SlabDeconstructComponent");
                int version = ver.major;
                // The major 2 that this class writes skips case 1 and does nothing; a major of 1
                // enters the empty case. Base.Read follows in both.
                switch (version)
                {
                    case 1:

                        break;
                }
            }
            catch (Exception e)
            {
                if (e.GetType() != typeof(NullReferenceException))
                    throw;
            }
            return base.Read(reader);
        }

        /// <summary>
        /// Write function
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // Major 2 is written under the key shared with the V1 class.
            writer.SetVersion("AC_SlabDeconstructComponent", this.mVersion);
            return base.Write(writer);
        }
    }

    /// <summary>
    /// Derives from the AC_Deconstruct_Elem class.
    /// </summary>
    public sealed class AC_Deconstruct_Stair : AC_Deconstruct_Elem
    {
        /// <summary>
        /// Initializes a new instance of the AC_Deconstruct_Stair class.
        /// </summary>
        public AC_Deconstruct_Stair()
            : base(Resources.Resources.AC_Deconstruct_Stair_Comp_Name, Resources.Resources.AC_Deconstruct_Stair_Comp_NickName, Resources.Resources.AC_Deconstruct_Stair_Comp_Description,
                    Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct)
        {
            // Major 1 is stored under the stair key when the component is written.
            this.mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
        }

        /// <summary>
        /// Override of Icon property
        /// </summary>
        protected override System.Drawing.Bitmap Icon => Resources.ImageResources.Stair_deco;

        /// <summary>
        /// Component Guid
        /// </summary>
        public override Guid ComponentGuid => new Guid("{777177E0-30D7-4291-8EA5-04E49D57E7A4}");

        /// <summary>
        /// Read function
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // GetVersion is called directly; a NullReferenceException from it is absorbed by
                // the catch.
                GH_IO.Types.GH_Version ver = reader.GetVersion("AC_StairDeconstructComponent");
                int version = ver.major;
                switch (version)
                {
                    case 1:

                        break;
                }
            }
            catch (Exception e)
            {
                // Any other exception type is rethrown, and the base read does not run.
                if (e.GetType() != typeof(NullReferenceException))
                    throw;
            }
            return base.Read(reader);
        }

        /// <summary>
        /// Write function
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // The key matches Read, and the version is written first.
            writer.SetVersion("AC_StairDeconstructComponent", this.mVersion);
            return base.Write(writer);
        }
    }

    /// <summary>
    /// Derives from the AC_Deconstruct_Elem class.
    /// </summary>
    public sealed class AC_Deconstruct_Railing : AC_Deconstruct_Elem
    {
        /// <summary>
        /// Initializes a new instance of the AC_Deconstruct_Railing class.
        /// </summary>
        public AC_Deconstruct_Railing()
            : base(Resources.Resources.AC_Deconstruct_Railing_Comp_Name, Resources.Resources.AC_Deconstruct_Railing_Comp_NickName, Resources.Resources.AC_Deconstruct_Railing_Comp_Description,
                    Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct)
        {
            // Major 1 is recorded under the railing key.
            this.mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
        }

        /// <summary>
        /// Override of Icon property
        /// </summary>
        protected override System.Drawing.Bitmap Icon => Resources.ImageResources.Railing_deco;

        /// <summary>
        /// Component Guid
        /// </summary>
        public override Guid ComponentGuid => new Guid("{2888A955-F662-4678-A1E4-9A870004C896}");

        /// <summary>
        /// Read function
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // A NullReferenceException here is absorbed; other errors propagate out of Read.
                GH_IO.Types.GH_Version ver = reader.GetVersion("AC_RailingDeconstructComponent");
                int version = ver.major;
                // Major 1 hits the empty case; other majors do nothing.
                switch (version)
                {
                    case 1:

                        break;
                }
            }
            catch (Exception e)
            {
                if (e.GetType() != typeof(NullReferenceException))
                    throw;
            }
            return base.Read(reader);
        }

        /// <summary>
        /// Write function
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // The key agrees with Read, and the version precedes the base data.
            writer.SetVersion("AC_RailingDeconstructComponent", this.mVersion);
            return base.Write(writer);
        }
    }

    /// <summary>
    /// Derives from the AC_Deconstruct_Elem class.
    /// </summary>
    public sealed class AC_Deconstruct_Spline : AC_Deconstruct_Elem
    {
        /// <summary>
        /// Initializes a new instance of the AC_Deconstruct_Spline class.
        /// </summary>
        public AC_Deconstruct_Spline()
            : base(Resources.Resources.AC_Decons_Spline_Comp_Name, Resources.Resources.AC_Decons_Spline_Comp_NickName, Resources.Resources.AC_Decons_Spline_Comp_Description,
                    Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct)
        {
            // Major 1 is written under the spline key.
            this.mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
        }

        /// <summary>
        /// Override of Icon property
        /// </summary>
        protected override System.Drawing.Bitmap Icon => Resources.ImageResources.Spline_deco;

        /// <summary>
        /// Component Guid
        /// </summary>
        public override Guid ComponentGuid => new Guid("{28B1806F-831C-4730-B34B-53FA5241171E}");

        /// <summary>
        /// Read function
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // GetVersion runs without a presence check; only a NullReferenceException from it
                // is absorbed.
                GH_IO.Types.GH_Version ver = reader.GetVersion("AC_SplineDeconstructComponent");
                int version = ver.major;
                // The major number alone selects the case; 1 matches and adds no work.
                switch (version)
                {
                    case 1:

                        break;
                }
            }
            catch (Exception e)
            {
                if (e.GetType() != typeof(NullReferenceException))
                    throw;
            }
            return base.Read(reader);
        }

        /// <summary>
        /// Write function
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // The key matches Read, and the version is stored before base.Write.
            writer.SetVersion("AC_SplineDeconstructComponent", this.mVersion);
            return base.Write(writer);
        }
    }

    /// <summary>
    /// Derives from the AC_Deconstruct_Elem class.
    /// </summary>
    public sealed class AC_Deconstruct_Wall : AC_Deconstruct_Elem
    {
        /// <summary>
        /// Initializes a new instance of the AC_Deconstruct_Wall class.
        /// </summary>
        public AC_Deconstruct_Wall()
            : base(Resources.Resources.AC_Deconstruct_Wall_Comp_Name, Resources.Resources.AC_Deconstruct_Wall_Comp_NickName, Resources.Resources.AC_Deconstruct_Wall_Comp_Description,
                    Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct)
        {
            // Major 1 is stored under the wall key.
            this.mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
        }

        /// <summary>
        /// Override of Icon property
        /// </summary>
        protected override System.Drawing.Bitmap Icon => Resources.ImageResources.Wall_deco;

        /// <summary>
        /// Component Guid
        /// </summary>
        public override Guid ComponentGuid => new Guid("{A8778954-E08B-4594-9F69-CAE84188FCF6}");

        /// <summary>
        /// Read function
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // A NullReferenceException from this lookup is dropped and loading continues with
                // base.Read.
                GH_IO.Types.GH_Version ver = reader.GetVersion("DeconstructWallComponent");
                int version = ver.major;
                switch (version)
                {
                    case 1:

                        break;
                }
            }
            catch (Exception e)
            {
                // Only the exact NullReferenceException type is dropped; other exceptions leave
                // Read.
                if (e.GetType() != typeof(NullReferenceException))
                    throw;
            }
            return base.Read(reader);
        }

        /// <summary>
        /// Write function
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // The key matches Read, and the version is written ahead of the base data.
            writer.SetVersion("DeconstructWallComponent", this.mVersion);
            return base.Write(writer);
        }
    }

    /// <summary>
    /// Derives from the AC_Deconstruct_Elem class.
    /// </summary>
    public sealed class AC_Deconstruct_Window : AC_Deconstruct_Elem
    {
        /// <summary>
        /// Initializes a new instance of the AC_Deconstruct_Window class.
        /// </summary>
        public AC_Deconstruct_Window()
            : base(Resources.Resources.AC_Decons_Window_Comp_Name, Resources.Resources.AC_Decons_Window_Comp_NickName, Resources.Resources.AC_Decons_Window_Comp_Description,
                    Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct)
        {
            // Major 1 is written under "AC_DeconstructWindow", the key Read probes with
            // TryGetVersion.
            this.mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
        }

        /// <summary>
        /// Override of Icon property
        /// </summary>
        protected override System.Drawing.Bitmap Icon => Resources.ImageResources.Window_deco;

        /// <summary>
        /// Component Guid
        /// </summary>
        public override Guid ComponentGuid => new Guid("{0F84F8D3-F284-47EF-A116-E3284EE162B5}");

        /// <summary>
        /// Read function
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // The version starts default-constructed and stays so if the key is absent,
                // because the if below is then skipped.
                GH_IO.Types.GH_Version ver = new GH_IO.Types.GH_Version();
                // As in the door class, TryGetVersion returns false when the entry is missing, and
                // Read continues to base.Read without entering the switch.
                if (reader.TryGetVersion("AC_DeconstructWindow", ref ver))
                {
                    int version = ver.major;
                    // Inside the if, major 1 hits the empty case and any other major passes
                    // through.
                    switch (version)
                    {
                        case 1:

                            break;
                    }
                }
            }
            catch (Exception e)
            {
                // An exact NullReferenceException is ignored; any other exception is rethrown and
                // base.Read is skipped.
                if (e.GetType() != typeof(NullReferenceException))
                    throw;
            }
            return base.Read(reader);
        }

        /// <summary>
        /// Write function
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // The window key is written before the base data and matches the string Read checks
            // for.
            writer.SetVersion("AC_DeconstructWindow", this.mVersion);
            return base.Write(writer);
        }
    }

    /// <summary>
    /// Derives from the AC_Deconstruct_Elem class.
    /// </summary>
    public sealed class AC_Deconstruct_Zone : AC_Deconstruct_Elem
    {
        /// <summary>
        /// Initializes a new instance of the AC_Deconstruct_Zone class.
        /// </summary>
        public AC_Deconstruct_Zone()
            : base(Resources.Resources.AC_Deconstruct_Zone_Comp_Name, Resources.Resources.AC_Deconstruct_Zone_Comp_NickName, Resources.Resources.AC_Deconstruct_Zone_Comp_Description,
                    Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct)
        {
            // Major 1 is recorded under the zone key.
            this.mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
        }

        /// <summary>
        /// Override of Icon property
        /// </summary>
        protected override System.Drawing.Bitmap Icon => Resources.ImageResources.Zone_deco;

        /// <summary>
        /// Component Guid
        /// </summary>
        public override Guid ComponentGuid => new Guid("{85551387-290A-4409-A88B-FC21FB441010}");

        /// <summary>
        /// Read function
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // GetVersion is called directly; a NullReferenceException from it is absorbed by
                // the catch below.
                GH_IO.Types.GH_Version ver = reader.GetVersion("AC_ZoneDeconstructComponent");
                int version = ver.major;
                // Major 1 selects the empty case, and other majors pass through with no effect.
                switch (version)
                {
                    case 1:

                        break;
                }
            }
            catch (Exception e)
            {
                // Other exception types propagate out of Read, so base.Read is not reached for
                // them.
                if (e.GetType() != typeof(NullReferenceException))
                    throw;
            }
            // Base data is read after the version step on every path that does not rethrow.
            return base.Read(reader);
        }

        /// <summary>
        /// Write function
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // The zone key matches Read, and the version is stored before base.Write runs.
            writer.SetVersion("AC_ZoneDeconstructComponent", this.mVersion);
            return base.Write(writer);
        }
    }
}
