/*
 * Wraps a composite attribute so it can travel through Grasshopper as goo and be saved in a
 * document. Write stores a version tag, the usage flags and, for each layer, a thickness plus a
 * material chunk and a pen chunk, handing those chunks to AC_BuildingMaterial and AC_Pen. Read
 * walks the same indexed keys and chunks in the same order to rebuild the layer list. Write and
 * Read share every key name, so renaming one side alone breaks reading of saved data.
 */
using System;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.Kernel.Types;
using GrassHopperConnection;
using System.Collections.Generic;

namespace PelbeRen.ArchiCADAttributes 
{
    public sealed class AC_Composite : AC_Attribute<CompositeAttributeManaged>
    {
        public AC_Composite()
        {
            Value = null;
        }

        public AC_Composite(CompositeAttributeManaged attribute)
        {
            Value = attribute;
        }

        /// <summary>
        /// Passes the current Value to the new wrapper's constructor, so a null Value gives an
        /// invalid duplicate.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new AC_Composite(Value);
        }

        public override bool IsValid => (Value != null);

        public override string ToString()
        {
            return (Value != null) ? Value.Name : string.Empty;
        }

        public override string TypeDescription => Resources.Resources.AC_Composite_TypeDescription_Composite;

        public override string TypeName => Resources.Resources.AC_Composite_TypeDescription_Composite;

        /// <summary>
        /// Base data is written first, and if that fails nothing of the composite is stored. With a
        /// null Value, only the base part is written.
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            if (!base.Write(writer))
                return false;

            if (Value != null)
            {
                writer.SetVersion("AC_Composite", new GH_Version(Value.Version.Major, Value.Version.Minor, Value.Version.Revision));
                writer.SetBoolean("AC_Composite_UseForWall", Value.UseForWall);
                writer.SetBoolean("AC_Composite_UseForSlab", Value.UseForSlab);
                writer.SetBoolean("AC_Composite_UseForRoof", Value.UseForRoof);
                writer.SetBoolean("AC_Composite_UseForShell", Value.UseForShell);
                writer.SetBoolean("AC_Composite_IsCore", Value.IsCore);
                writer.SetInt32("AC_Composite_ComponentCount", Value.CompositeComponents.Count);
                // Layer i uses index i on the thickness key and on both chunk names. For example,
                // three layers write thickness 0 to 2, Materials chunks 0 to 2 and Pens chunks 0
                // to 2.
                for (var i = 0; i < Value.CompositeComponents.Count; i++)
                {
                    writer.SetDouble("AC_Composite_Thickness", i, Value.CompositeComponents[i].FillThick);
                    new AC_BuildingMaterial(Value.CompositeComponents[i].BuildingMaterial).Write(writer.CreateChunk("AC_Composite_Materials", i));
                    new AC_Pen(Value.CompositeComponents[i].Pen).Write(writer.CreateChunk("AC_Composite_Pens", i));
                }
            }

            return true;
        }

        /// <summary>
        /// Only major version 1 is understood. Any other major leaves Value as it was and still
        /// returns true.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            if (!base.Read(reader))
                return false;

            try
            {
                var version = reader.GetVersion("AC_Composite");
                switch (version.major)
                {
                    case 1:
                        // Layers are collected into a new list and assigned in one step after the
                        // flags are read.
                        var polys = new List<CompositeComponentManaged>();
                        var count = reader.GetInt32("AC_Composite_ComponentCount");
                        for (var i = 0; i < count; i++)
                        {
                            var thickness = reader.GetDouble("AC_Composite_Thickness", i);
                            var material = new AC_BuildingMaterial();
                            material.Read(reader.FindChunk("AC_Composite_Materials", i));
                            var pen = new AC_Pen();
                            pen.Read(reader.FindChunk("AC_Composite_Pens", i));
                            var component = new CompositeComponentManaged(material.Value, pen.Value, thickness);
                            polys.Add(component);
                        }

                        Value.UseForWall = reader.GetBoolean("AC_Composite_UseForWall");
                        Value.UseForSlab = reader.GetBoolean("AC_Composite_UseForSlab");
                        Value.UseForRoof = reader.GetBoolean("AC_Composite_UseForRoof");
                        Value.CompositeComponents = polys;
                        break;
                }
            }
            catch(Exception ex) 
            {
                // A NullReferenceException is swallowed, so reading still reports success. Every
                // other exception type is rethrown to the caller.
                if (ex.GetType() != typeof(NullReferenceException))
                    throw;
            }

            return true;
        }
    }

}
