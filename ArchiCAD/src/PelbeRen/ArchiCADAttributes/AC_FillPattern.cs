/*
 * Wraps an ArchiCAD fill pattern attribute as Grasshopper goo, with a null Value meaning an
 * invalid, empty instance. Write stores the attribute version, the sub type as a 32-bit integer
 * and the pattern bits as a 64-bit integer. Read expects major version 1 and assigns both fields.
 * AC_BuildingMaterial uses this class to save and restore a material's fill pattern in a child
 * chunk.
 */
using System;
using Grasshopper.Kernel.Types;
using GrassHopperConnection;
using GH_IO.Serialization;
using GH_IO.Types;
namespace PelbeRen.ArchiCADAttributes {
	public sealed class AC_FillPattern: AC_Attribute<FillPatternAttributeManaged> {
		public AC_FillPattern() {
			this.Value = null;
		}

		public AC_FillPattern(FillPatternAttributeManaged attribute) {
			this.Value = attribute;
		}

		public override IGH_Goo Duplicate() {
			return new AC_FillPattern(this.Value);
		}

		public override bool IsValid {
			get {
				return (this.Value != null);
			}
		}

		public override string ToString() {
			if (Value != null) {
				return Value.Name;
			}
			return "";
		}

		public override string TypeDescription {
			get {
				return Resources.Resources.AC_FillPattern_TypeDescription_Fill_Pattern;
			}
		}

		public override string TypeName 
		{
			get {
				return Resources.Resources.AC_FillPattern_TypeDescription_Fill_Pattern;
			}
		}

		public override bool Write(GH_IWriter writer) {
			// Base data is written first. With a null Value only that is stored, and the result is
			// true.
			if (!base.Write(writer)) {
				return false;
			}

			if (this.Value != null) {
				writer.SetVersion("AC_FillPattern", new GH_Version(this.Value.Version.Major, this.Value.Version.Minor, this.Value.Version.Revision));
				writer.SetInt32("AC_FillPattern_SubType", (int)this.Value.SubType);
				// The unsigned 64-bit pattern is cast to long for storage, and Read casts it back
				// to UInt64. In an unchecked context the bits come back unchanged.
				writer.SetInt64("AC_FillPattern_FillPattern", (long)this.Value.FillPattern);
			}
			
			return true;
		}

		public override bool Read(GH_IReader reader) {
			if (!base.Read(reader)) {
				return false;
			}

			//reading
			try {
				GH_Version version = reader.GetVersion("AC_FillPattern");
				// Only major version 1 is read; any other major number throws ArgumentException.
				switch (version.major) {
					case 1: {
						// Both fields are assigned on the existing Value rather than on a new
						// object.
						this.Value.SubType = (AttributeFillSubType)reader.GetInt32("AC_FillPattern_SubType");
						this.Value.FillPattern = (UInt64)reader.GetInt64("AC_FillPattern_FillPattern");
						break;
					}
					default: {
						throw new ArgumentException("Unsupported version.");
					}
				}
			} catch (Exception e) {
				// A NullReferenceException is caught and the method returns true; other
				// exceptions, including the version ArgumentException, propagate.
				if (e.GetType() != typeof(NullReferenceException)) {
					throw;
				}
			}
			return true;
		}

	}
}
