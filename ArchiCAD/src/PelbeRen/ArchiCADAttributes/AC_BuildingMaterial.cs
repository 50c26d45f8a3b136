/*
 * Wraps an ArchiCAD building material attribute as Grasshopper goo, so it can travel along wires
 * and be saved in a document. A null Value marks an invalid, empty instance whose ToString is
 * empty. Write stores the version and the id. It also stores the fill pattern and the material in
 * child chunks, through AC_FillPattern and AC_Material. Read expects the same layout and accepts
 * only major version 1.
 */
namespace PelbeRen.ArchiCADAttributes {
	using System;
	using System.Text;
	using Grasshopper.Kernel.Types;
	using GrassHopperConnection;
	using GH_IO.Serialization;
	using GH_IO.Types;
	/// <summary>
	/// Represents a Building material attribute
	/// </summary>
	public sealed class AC_BuildingMaterial: AC_Attribute<BuildingMaterialAttributeManaged> {
		public AC_BuildingMaterial() {
			this.Value = null;
		}

		public AC_BuildingMaterial(BuildingMaterialAttributeManaged attribute) {
			this.Value = attribute;
		}
		///<summary>
		///<para>Always duplicates the instance.</para>
		///<para>This method is also used to cast instances to their native type.</para>
		///</summary>
		public override IGH_Goo Duplicate() {
			return new AC_BuildingMaterial(Value);
		}

		///<summary>
		///<para>Determines whether this instance is valid.</para>
		///</summary>
		public override bool IsValid {
			get {
				return Value != null;
			}
		}

		public override string ToString() {
			if (Value != null) {
				// Shows the id and the name separated by two spaces.
				return Value.Id + "  " + Value.Name;
			}
			return "";
		}

		public override string TypeDescription {
			get {
				return Resources.Resources.AC_BuildingMaterial_TypeDescription_Building_Material;
			}
		}

		public override string TypeName {
			get {
				return Resources.Resources.AC_BuildingMaterial_TypeDescription_Building_Material;
			}
		}

		public override bool Write(GH_IWriter writer) {
			// Base data is written first, and a failed base write aborts. With a null Value
			// nothing more is stored, and the result is still true.
			if (!base.Write(writer)) {
				return false;
			}

			if (this.Value != null) {
				// The saved version comes from the attribute's own Version; Read checks its major
				// number.
				writer.SetVersion("AC_BuildingMaterial", new GH_Version(this.Value.Version.Major, this.Value.Version.Minor, this.Value.Version.Revision));
				writer.SetString("AC_BuildingMaterial_Id", this.Value.Id);

				AC_FillPattern fillPatternWritter = new AC_FillPattern(Value.FillPattern);
				// Fill pattern and material go into named child chunks, which Read looks up with
				// FindChunk under the same names.
				fillPatternWritter.Write(writer.CreateChunk("AC_BuildingMaterial_FillPattern"));

				AC_Material materialWritter = new AC_Material(Value.Material);
				materialWritter.Write(writer.CreateChunk("AC_BuildingMaterial_Material"));
			}
			
			return true;
		}

		public override bool Read(GH_IReader reader) {
			if (!base.Read(reader)) {
				return false;
			}

			//reading
			try {
				GH_Version version = reader.GetVersion("AC_BuildingMaterial");
				// Only major version 1 is understood; any other major number throws
				// ArgumentException, which the catch below rethrows.
				switch (version.major) {
					case 1: {
						// Writes into the existing Value, creating one first when Value is null.
						if (this.Value == null) {
							this.Value = new BuildingMaterialAttributeManaged();
						}
						this.Value.Id = reader.GetString("AC_BuildingMaterial_Id");

						AC_FillPattern fillPatternReader = new AC_FillPattern();
						fillPatternReader.Read(reader.FindChunk("AC_BuildingMaterial_FillPattern"));
						Value.FillPattern = fillPatternReader.Value;

						AC_Material materialReader = new AC_Material();
						materialReader.Read(reader.FindChunk("AC_BuildingMaterial_Material"));
						Value.Material = materialReader.Value;
						break;
					}
					default: {
						throw new ArgumentException("Unsupported version.");
					}
				}
			} catch (Exception e) {
				// A NullReferenceException raised while reading is caught and the method still
				// returns true; every other exception propagates.
				if (e.GetType() != typeof(NullReferenceException)) {
					throw;
				}
			}
			return true;
		}

	}
}
