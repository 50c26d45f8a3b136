/*
 * Wraps a HatchManaged 2D fill so it can travel through Grasshopper as geometric data: it builds a
 * planar preview surface from the fill's outline and saves or restores every fill setting in the
 * Grasshopper document. Write and Read form a matched pair: the same keys, the same chunk names
 * and the same pen indices, all under the "AC_Hatch" version tag. Read rebuilds a complete
 * HatchManaged from the stored chunks and values, and Write emits those same items only when a
 * value is present. Duplicate copies through the copy constructor, while DuplicateGeometry copies
 * through CloneForTransform for use in transforms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PelbeRen.Resources;
using GH_IO.Serialization;
using GrassHopperConnection;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using Utility;
using PelbeRen.ArchiCADAttributes;

namespace PelbeRen
{
	public sealed class AC_Hatch : AC_GeometricGoo<HatchManaged>
	{
		public AC_Hatch() { }

		public AC_Hatch(HatchManaged elem) : base(elem) { }

		public AC_Hatch(AC_Hatch source) : base(source) { }

		/// <summary>
		/// Turns the stored polyline into a curve and fills it with planar breps, skipping any null
		/// results. The preview counts as present only if at least one brep was added, so an
		/// invalid or non-planar outline yields no preview.
		/// </summary>
		protected override bool CalculatePreview()
		{
			var boundary = Geometry.CreateCurve(Value.Polyline);
			if (boundary.IsValid)
			{
				var breps = Brep.CreatePlanarBreps(boundary);
				if (breps != null)
					mPreviewBreps.AddRange(breps.Where(br => br != null));
			}

			return mPreviewBreps.Count > 0;
		}


		public override IGH_Goo Duplicate()
		{
			return new AC_Hatch(this);
		}

		public override string ToString()
		{
			return Resources.Resources.AC_Hatch_ToString_Fill;
		}

		public override string TypeDescription
		{
			get { return Resources.Resources.AC_Hatch_ToString_Fill; }
		}

		public override string TypeName
		{
			get { return Resources.Resources.AC_Hatch_ToString_Fill; }
		}

		/// <summary>
		/// Produces a fresh HatchManaged through CloneForTransform and casts it back, so a
		/// transform applied to the copy does not reach this instance's value.
		/// </summary>
		public override IGH_GeometricGoo DuplicateGeometry()
		{
			return new AC_Hatch((HatchManaged) Value.CloneForTransform());
		}

		/// <summary>
		/// Only major version 1 is understood; any other major leaves Value untouched, and control
		/// falls through to base.Read in every case.
		/// </summary>
		public override bool Read(GH_IReader reader)
		{
			try
			{
				var version = reader.GetVersion("AC_Hatch");

				// ReSharper disable once SwitchStatementMissingSomeCases
				switch (version.major)
				{
					case 1:
						int fillType = 0, determination = 0;
						bool showOutline = false, showAreaText = false;

						AC_Pen outlinePen = new AC_Pen(), foregroundPen = new AC_Pen(), backgroundPen = new AC_Pen();
						// The three pens share one chunk name and are told apart by index: 0 is
						// the outline, 1 the foreground and 2 the background, matching the order
						// Write uses.
						outlinePen.Read(reader.FindChunk("AC_Hatch_Pens", 0));
						foregroundPen.Read(reader.FindChunk("AC_Hatch_Pens", 1));
						backgroundPen.Read(reader.FindChunk("AC_Hatch_Pens", 2));

						AC_LineType outlineType = new AC_LineType();
						outlineType.Read(reader.FindChunk("AC_Hatch_OutlineType"));

						AC_BuildingMaterial buildingMaterial = new AC_BuildingMaterial();
						buildingMaterial.Read(reader.FindChunk("AC_Hatch_BuildingMaterial"));

						AC_FillPattern fillPattern = new AC_FillPattern();
						fillPattern.Read(reader.FindChunk("AC_Hatch_FillPattern"));

						// Every attribute chunk is read before Value is replaced, so a failure in
						// any chunk leaves the previous Value in place. Each nullable setting
						// becomes null when its key is absent; the fill type is stored under the
						// "AC_Hatch_ProfileType" key, which must stay the same for saved documents
						// to load.
						Value = new HatchManaged
						{
							Polyline = Utility.IO.Read<PolyLineManaged>(reader.FindChunk("AC_Hatch_Polyline")),

							ViewPoint = Utility.IO.Read<NavigatorItemManaged>(reader.FindChunk("AC_Hatch_ViewPoint")),

                            ShowOutline = reader.TryGetBoolean("AC_Hatch_ShowOutline", ref showOutline) ? (bool?)showOutline : null,

                            ShowAreaText = reader.TryGetBoolean("AC_Hatch_ShowAreaText", ref showAreaText) ? (bool?)showAreaText : null,

							FillType = reader.TryGetInt32("AC_Hatch_ProfileType", ref fillType) ? (int?)fillType : null,

							Determination = reader.TryGetInt32("AC_Hatch_Determination", ref determination) ? (int?)determination : null,

							ForegroundPen = foregroundPen.Value,

							BackgroundPen = backgroundPen.Value,

							OutlinePen = outlinePen.Value,

							OutlineType = outlineType.Value,

							BuildingMaterial = buildingMaterial.Value,

							FillPattern = fillPattern.Value
						};

						break;
				}
			}
			catch (Exception e)
			{
				// A NullReferenceException raised anywhere in the versioned block is absorbed so
				// that loading continues with base.Read, while every other exception type is
				// rethrown.
				if (e.GetType() != typeof(NullReferenceException))
					throw;
			}

			return base.Read(reader);
		}



		/// <summary>
		/// With a null Value only the base data is written, and no "AC_Hatch" version tag is set,
		/// so a later Read finds no hatch data.
		/// </summary>
		public override bool Write(GH_IWriter writer)
		{
			if (Value != null)
			{
				writer.SetVersion("AC_Hatch", new GH_IO.Types.GH_Version(1, 0, 0));
				Utility.IO.Write(writer.CreateChunk("AC_Hatch_Polyline"), Value.Polyline);
				Utility.IO.Write(writer.CreateChunk("AC_Hatch_ViewPoint"), Value.ViewPoint);


                // ReSharper disable once PossibleInvalidOperationException
                if (Value.FillType != null) writer.SetInt32("AC_Hatch_ProfileType", (int) Value.FillType);

				// ReSharper disable once PossibleInvalidOperationException
				if (Value.Determination != null) writer.SetInt32("AC_Hatch_Determination", (int) Value.Determination);

				// ReSharper disable once PossibleInvalidOperationException
				if (Value.ShowOutline != null) writer.SetBoolean("AC_Hatch_ShowOutline", (bool)Value.ShowOutline);

				// ReSharper disable once PossibleInvalidOperationException
				if (Value.ShowAreaText != null) writer.SetBoolean("AC_Hatch_ShowAreaText", (bool)Value.ShowAreaText);

				// Every pen, line type, material and pattern is wrapped in its goo type so that it
				// can write its own chunk, with indices 0 to 2 mirroring Read.
				new AC_Pen(Value.OutlinePen).Write(writer.CreateChunk("AC_Hatch_Pens", 0));
				new AC_Pen(Value.ForegroundPen).Write(writer.CreateChunk("AC_Hatch_Pens", 1));
				new AC_Pen(Value.BackgroundPen).Write(writer.CreateChunk("AC_Hatch_Pens", 2));

				new AC_LineType(Value.OutlineType).Write(writer.CreateChunk("AC_Hatch_OutlineType"));
				new AC_BuildingMaterial(Value.BuildingMaterial).Write(writer.CreateChunk("AC_Hatch_BuildingMaterial"));
				new AC_FillPattern(Value.FillPattern).Write(writer.CreateChunk("AC_Hatch_FillPattern"));
			}

			return base.Write(writer);
		}
	}
}
