/*
 * Three Grasshopper components turn Rhino geometry into shell elements: an extruded shell from a
 * curve and a vector, a revolved shell from a curve and a line, and a ruled shell from two curves.
 * Each one lets AC_Elem register its inputs first, then adds two required geometry inputs and an
 * optional settings input, and declares one shell output. On solve it reads inputs 1 and 2 and
 * builds the matching Base shell object. If input 3 holds data, that object's Settings are
 * replaced, and the result is wrapped in Types.AC_Shell on output 0. Write stores a version under
 * a key unique to each component, which Read looks up again.
 */
using System;
using System.Drawing;
using ArchiCAD.Base;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using AC_Shell = ArchiCAD.PersistentParams.AC_Shell;

namespace ArchiCAD.Components
{
	/// <summary>
	/// Builds a shell by extruding the curve on input 1 along the vector on input 2.
	/// </summary>
	public sealed class AC_Shell_Extruded : AC_Elem
	{
		/// <summary>
		/// Grasshopper uses this fixed id to match saved documents to this component, so changing
		/// it stops existing definitions from loading it.
		/// </summary>
		public override Guid ComponentGuid => new Guid("{D445C10C-4AE1-493B-9ABC-8A2AEDCB368E}");

		/// <summary>
		/// Always 1.0.0. Write stores it, and Read looks it up but discards the result.
		/// </summary>
		private readonly GH_Version mVersion;

		protected override System.Drawing.Bitmap Icon => ImageResources.ExShell;

		public AC_Shell_Extruded() : base
		(
			Resources.Resources.AC_Shell_Ext_Comp_Name,
			Resources.Resources.AC_Shell_Ext_Comp_NickName,
			Resources.Resources.AC_Shell_Ext_Comp_Description,
			Resources.Resources.AC_ARCHICAD,
			Resources.Resources.AC_Design
		)
		{
			// Set once here, because a readonly field can only be assigned in the constructor.
			mVersion = new GH_Version(1, 0, 0);
		}

		protected override void RegisterInputParams(GH_InputParamManager pManager)
		{
			// The base inputs are registered first, so the three inputs added here sit behind
			// them. SolveInstanceInternal and AddedToDocument address them as indices 1 to 3,
			// which holds only while the base registers exactly one input.
			base.RegisterInputParams(pManager);
			pManager.AddParameter(new Param_Curve
			{
				Name = Resources.Resources.AC_Shell_Ext_Comp_IParam1_Name,
				NickName = Resources.Resources.AC_Shell_Ext_Comp_IParam1_NickName,
				Description = Resources.Resources.AC_Shell_Ext_Comp_IParam1_Description,
				Access = GH_ParamAccess.item
			});
			pManager.AddParameter(new Param_Vector
			{
				Name = Resources.Resources.AC_Shell_Ext_Comp_IParam2_Name,
				NickName = Resources.Resources.AC_Shell_Ext_Comp_IParam2_NickName,
				Description = Resources.Resources.AC_Shell_Ext_Comp_IParam2_Description,
				Access = GH_ParamAccess.item
			});
			// Optional, so the component still solves when nothing is connected here, and the
			// shell keeps the Settings its constructor gave it.
			pManager.AddParameter(new Shell_Extruded
			{
				Name = Resources.Resources.AC_Shell_Ext_Comp_IParam3_Name,
				NickName = Resources.Resources.AC_Shell_Ext_Comp_IParam3_NickName,
				Description = Resources.Resources.AC_Shell_Ext_Comp_IParam3_Description,
				Access = GH_ParamAccess.item,
				Optional = true
			});
		}

		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
			// This is the aliased PersistentParams type, not Types.AC_Shell, which is the goo
			// placed into it in SolveInstanceInternal. Output 0 is the only output, and the base
			// is not asked to add any.
			pManager.AddParameter(new AC_Shell
			{
				Name = Resources.Resources.AC_Shell_Ext_Comp_OParam1_Name,
				NickName = Resources.Resources.AC_Shell_Ext_Comp_OParam1_NickName,
				Description = Resources.Resources.AC_Shell_Ext_Comp_OParam1_Description,
				Access = GH_ParamAccess.item
			});
		}

		public override void AddedToDocument(GH_Document document)
		{
			// Labels are reapplied when the component joins a document, so one loaded from a file
			// shows the current resource strings rather than the ones saved with it.
			Params.Input[1].Name = Resources.Resources.AC_Shell_Ext_Comp_IParam1_Name;
			// CanvasFullNames picks which text appears on the canvas. When it is true the nickname
			// becomes the full name, and otherwise it becomes the short nickname.
			Params.Input[1].NickName = CentralSettings.CanvasFullNames
				? Resources.Resources.AC_Shell_Ext_Comp_IParam1_Name
				: Resources.Resources.AC_Shell_Ext_Comp_IParam1_NickName;
			Params.Input[1].Description = Resources.Resources.AC_Shell_Ext_Comp_IParam1_Description;
			Params.Input[2].Name = Resources.Resources.AC_Shell_Ext_Comp_IParam2_Name;
			Params.Input[2].NickName = CentralSettings.CanvasFullNames
				? Resources.Resources.AC_Shell_Ext_Comp_IParam2_Name
				: Resources.Resources.AC_Shell_Ext_Comp_IParam2_NickName;
			Params.Input[2].Description = Resources.Resources.AC_Shell_Ext_Comp_IParam2_Description;
			Params.Input[3].Name = Resources.Resources.AC_Shell_Ext_Comp_IParam3_Name;
			Params.Input[3].NickName = CentralSettings.CanvasFullNames
				? Resources.Resources.AC_Shell_Ext_Comp_IParam3_Name
				: Resources.Resources.AC_Shell_Ext_Comp_IParam3_NickName;
			Params.Input[3].Description = Resources.Resources.AC_Shell_Ext_Comp_IParam3_Description;
			Params.Output[0].Name = Resources.Resources.AC_Shell_Ext_Comp_OParam1_Name;
			Params.Output[0].NickName = CentralSettings.CanvasFullNames
				? Resources.Resources.AC_Shell_Ext_Comp_OParam1_Name
				: Resources.Resources.AC_Shell_Ext_Comp_OParam1_NickName;
			Params.Output[0].Description = Resources.Resources.AC_Shell_Ext_Comp_OParam1_Description;
			// Base runs last, after every label has been set.
			base.AddedToDocument(document);
		}

		protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
		{
			// Base work runs before any early return below, so it happens even when the geometry
			// inputs are missing.
			base.SolveInstanceInternal(dataAccess);
			GH_Curve ghCurve = null;
			// GetData returns false when the input has no data. Returning here leaves output 0
			// without a value for this iteration.
			if (!dataAccess.GetData(1, ref ghCurve))
				return;
			// A curve that is present but invalid also ends the solve with no output.
			if (!ghCurve.IsValid)
				return;
			GH_Vector ghVector = null;
			if (!dataAccess.GetData(2, ref ghVector))
				return;
			if (!ghVector.IsValid)
				return;
			// Only reached when both the curve and the vector are present and valid.
			var extrudedShell = new Base.AC_Shell_Extruded(ghCurve.Value, ghVector.Value);
			Settings<Model.Settings.Shell_Extruded> settings = null;
			// GetData fails on an empty optional input, so the shell keeps its constructor
			// settings. A connected value overwrites them whole.
			if (dataAccess.GetData(3, ref settings))
				extrudedShell.Settings = settings.Value;
			dataAccess.SetData(0, new Types.AC_Shell(extrudedShell));
		}

		/// <summary>
		/// The chunk name must match the one used in Write. A NullReferenceException during the
		/// version lookup is tolerated, and base.Read still restores the base component state. The
		/// version that is read is never used.
		/// </summary>
		public override bool Read(GH_IReader reader)
		{
			try
			{
				reader.GetVersion("AC_ExtrudedShellComponent");
			}
			catch (NullReferenceException)
			{
				return base.Read(reader);
			}
			return base.Read(reader);
		}

		public override bool Write(GH_IWriter writer)
		{
			// The key must match the one Read looks up.
			writer.SetVersion("AC_ExtrudedShellComponent", mVersion);
			return base.Write(writer);
		}
	}

	/// <summary>
	/// Builds a shell by revolving the curve on input 1 around the line on input 2.
	/// </summary>
	public sealed class AC_Shell_Revolved : AC_Elem
	{
		/// <summary>
		/// Saved documents find this component by this id, so it must stay the same across builds.
		/// </summary>
		public override Guid ComponentGuid => new Guid("{C67474B8-C30A-4958-9138-74F35DF07832}");

		/// <summary>
		/// Fixed at 1.0.0, written by Write and not otherwise used.
		/// </summary>
		private readonly GH_Version mVersion;

		protected override System.Drawing.Bitmap Icon => ImageResources.RevolvedSmall;

		public AC_Shell_Revolved() : base
		(
			Resources.Resources.AC_Shell_Rev_Comp_Name,
			Resources.Resources.AC_Shell_Rev_Comp_NickName,
			Resources.Resources.AC_Shell_Rev_Comp_Description,
			Resources.Resources.AC_ARCHICAD,
			Resources.Resources.AC_Design
		)
		{
			mVersion = new GH_Version(1, 0, 0);
		}

		protected override void RegisterInputParams(GH_InputParamManager pManager)
		{
			// The three inputs added after the base ones are read by index 1 to 3, so the base
			// must register exactly one input.
			base.RegisterInputParams(pManager);
			pManager.AddParameter(new Param_Curve()
			{
				Name = Resources.Resources.AC_Shell_Rev_Comp_IParam1_Name,
				NickName = Resources.Resources.AC_Shell_Rev_Comp_IParam1_NickName,
				Description = Resources.Resources.AC_Shell_Rev_Comp_IParam1_Description,
				Access = GH_ParamAccess.item
			});
			// A line parameter, not a curve, so the component accepts only straight input here.
			pManager.AddParameter(new Param_Line
			{
				Name = Resources.Resources.AC_Shell_Rev_Comp_IParam2_Name,
				NickName = Resources.Resources.AC_Shell_Rev_Comp_IParam2_NickName,
				Description = Resources.Resources.AC_Shell_Rev_Comp_IParam2_Description,
				Access = GH_ParamAccess.item
			});
			// Optional settings. When left empty, SolveInstanceInternal keeps the settings the
			// revolved shell's constructor set.
			pManager.AddParameter(new Shell_Revolved
			{
				Name = Resources.Resources.AC_Shell_Rev_Comp_IParam3_Name,
				NickName = Resources.Resources.AC_Shell_Rev_Comp_IParam3_NickName,
				Description = Resources.Resources.AC_Shell_Rev_Comp_IParam3_Description,
				Access = GH_ParamAccess.item,
				Optional = true
			});
		}

		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
			// The sole output, index 0. It carries a Types.AC_Shell wrapping the revolved shell.
			pManager.AddParameter(new AC_Shell
			{
				Name = Resources.Resources.AC_Shell_Rev_Comp_OParam1_Name,
				NickName = Resources.Resources.AC_Shell_Rev_Comp_OParam1_NickName,
				Description = Resources.Resources.AC_Shell_Rev_Comp_OParam1_Description,
				Access = GH_ParamAccess.item
			});
		}

		public override void AddedToDocument(GH_Document document)
		{
			// Labels are refreshed from resources when the component is placed or loaded, so the
			// canvas shows current strings.
			Params.Input[1].Name = Resources.Resources.AC_Shell_Rev_Comp_IParam1_Name;
			// The full name is used as the nickname when CanvasFullNames is set, and the short
			// nickname otherwise.
			Params.Input[1].NickName = CentralSettings.CanvasFullNames
				? Resources.Resources.AC_Shell_Rev_Comp_IParam1_Name
				: Resources.Resources.AC_Shell_Rev_Comp_IParam1_NickName;
			Params.Input[1].Description = Resources.Resources.AC_Shell_Rev_Comp_IParam1_Description;
			Params.Input[2].Name = Resources.Resources.AC_Shell_Rev_Comp_IParam2_Name;
			Params.Input[2].NickName = CentralSettings.CanvasFullNames
				? Resources.Resources.AC_Shell_Rev_Comp_IParam2_Name
				: Resources.Resources.AC_Shell_Rev_Comp_IParam2_NickName;
			Params.Input[2].Description = Resources.Resources.AC_Shell_Rev_Comp_IParam2_Description;
			Params.Input[3].Name = Resources.Resources.AC_Shell_Rev_Comp_IParam3_Name;
			Params.Input[3].NickName = CentralSettings.CanvasFullNames
				? Resources.Resources.AC_Shell_Rev_Comp_IParam3_Name
				: Resources.Resources.AC_Shell_Rev_Comp_IParam3_NickName;
			Params.Input[3].Description = Resources.Resources.AC_Shell_Rev_Comp_IParam3_Description;
			Params.Output[0].Name = Resources.Resources.AC_Shell_Rev_Comp_OParam1_Name;
			Params.Output[0].NickName = CentralSettings.CanvasFullNames
				? Resources.Resources.AC_Shell_Rev_Comp_OParam1_Name
				: Resources.Resources.AC_Shell_Rev_Comp_OParam1_NickName;
			Params.Output[0].Description = Resources.Resources.AC_Shell_Rev_Comp_OParam1_Description;
			base.AddedToDocument(document);
		}

		protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
		{
			// Base work runs first so it is not skipped by the early returns.
			base.SolveInstanceInternal(dataAccess);
			GH_Curve ghCurve = null;
			if (!dataAccess.GetData(1, ref ghCurve))
				return;
			if (!ghCurve.IsValid)
				return;
			GH_Line ghLine = null;
			// A missing or invalid line stops the solve, just as a missing or invalid curve does,
			// and output 0 stays unset.
			if (!dataAccess.GetData(2, ref ghLine))
				return;
			if (!ghLine.IsValid)
				return;
			// Both geometry inputs have passed their checks by this point.
			var revolvedShell = new Base.AC_Shell_Revolved(ghCurve.Value, ghLine.Value);
			Settings<Model.Settings.Shell_Revolved> settings = null;
			// Settings are applied only when input 3 has data. Otherwise the constructor's
			// settings stay.
			if (dataAccess.GetData(3, ref settings))
				revolvedShell.Settings = settings.Value;
			dataAccess.SetData(0, new Types.AC_Shell(revolvedShell));
		}

		/// <summary>
		/// The key must equal the one in Write. After a NullReferenceException on the lookup,
		/// base.Read still runs.
		/// </summary>
		public override bool Read(GH_IReader reader)
		{
			try
			{
				reader.GetVersion("AC_RevolvedShellComponent");
			}
			catch (NullReferenceException)
			{
				return base.Read(reader);
			}
			return base.Read(reader);
		}

		public override bool Write(GH_IWriter writer)
		{
			// This key must be the one Read passes to GetVersion.
			writer.SetVersion("AC_RevolvedShellComponent", mVersion);
			return base.Write(writer);
		}
	}

	/// <summary>
	/// Builds a ruled shell between the curves on inputs 1 and 2.
	/// </summary>
	public sealed class AC_Shell_Ruled : AC_Elem
	{
		/// <summary>
		/// Identifies this component in saved documents, so it must not change.
		/// </summary>
		public override Guid ComponentGuid => new Guid("{5236C89B-13E0-41AA-88FA-8FDA8594D002}");

		/// <summary>
		/// Written by Write as 1.0.0. Read fetches it but ignores the value.
		/// </summary>
		private readonly GH_Version mVersion;

		protected override System.Drawing.Bitmap Icon => ImageResources.RuledSmall;

		public AC_Shell_Ruled() : base
		(
			Resources.Resources.AC_Shell_Rul_Comp_Name,
			Resources.Resources.AC_Shell_Rul_Comp_NickName,
			Resources.Resources.AC_Shell_Rul_Comp_Description,
			Resources.Resources.AC_ARCHICAD,
			Resources.Resources.AC_Design
		)
		{
			mVersion = new GH_Version(1, 0, 0);
		}

		protected override string HtmlHelp_Source()
		{
			// The formatter is bound to this component. The two remarks added below come after the
			// help text the base produces.
			GH_HtmlFormatter formatter = new GH_HtmlFormatter(this);
			formatter.AddRemark(Resources.Resources.AC_Shell_Rul_Comp_Html_Remark1,
				GH_HtmlFormatterPalette.Black, GH_HtmlFormatterPalette.Red);
			formatter.AddRemark(Resources.Resources.AC_Shell_Rul_Comp_Html_Remark2,
				GH_HtmlFormatterPalette.Black, GH_HtmlFormatterPalette.Red);
			// The base help comes first and the remarks are appended after it.
			return base.HtmlHelp_Source() + formatter.HtmlFormat();
		}

		protected override void RegisterInputParams(GH_InputParamManager pManager)
		{
			// Inputs 1 to 3 follow the base inputs, and the code reads them by those indices.
			base.RegisterInputParams(pManager);
			pManager.AddParameter(new Param_Curve
			{
				Name = Resources.Resources.AC_Shell_Rul_Comp_IParam1_Name,
				NickName = Resources.Resources.AC_Shell_Rul_Comp_IParam1_NickName,
				Description = Resources.Resources.AC_Shell_Rul_Comp_IParam1_Description,
				Access = GH_ParamAccess.item
			});
			// The second input is also a curve, and both curves go to the Base.AC_Shell_Ruled
			// constructor in input order.
			pManager.AddParameter(new Param_Curve
			{
				Name = Resources.Resources.AC_Shell_Rul_Comp_IParam2_Name,
				NickName = Resources.Resources.AC_Shell_Rul_Comp_IParam2_NickName,
				Description = Resources.Resources.AC_Shell_Rul_Comp_IParam2_Description,
				Access = GH_ParamAccess.item
			});
			// Optional, so an empty slot leaves the ruled shell with its constructor settings.
			pManager.AddParameter(new Shell_Ruled
			{
				Name = Resources.Resources.AC_Shell_Rul_Comp_IParam3_Name,
				NickName = Resources.Resources.AC_Shell_Rul_Comp_IParam3_NickName,
				Description = Resources.Resources.AC_Shell_Rul_Comp_IParam3_Description,
				Access = GH_ParamAccess.item,
				Optional = true
			});
		}

		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
			pManager.AddParameter(new AC_Shell
			{
				Name = Resources.Resources.AC_Shell_Rul_Comp_OParam1_Name,
				NickName = Resources.Resources.AC_Shell_Rul_Comp_OParam1_NickName,
				Description = Resources.Resources.AC_Shell_Rul_Comp_OParam1_Description,
				Access = GH_ParamAccess.item
			});
		}

		public override void AddedToDocument(GH_Document document)
		{
			// Labels are reset from resources on entry to a document, so saved names are replaced
			// with the current text.
			Params.Input[1].Name = Resources.Resources.AC_Shell_Rul_Comp_IParam1_Name;
			// CanvasFullNames decides whether the nickname shown is the full name or the short
			// form.
			Params.Input[1].NickName = CentralSettings.CanvasFullNames
				? Resources.Resources.AC_Shell_Rul_Comp_IParam1_Name
				: Resources.Resources.AC_Shell_Rul_Comp_IParam1_NickName;
			Params.Input[1].Description = Resources.Resources.AC_Shell_Rul_Comp_IParam1_Description;
			Params.Input[2].Name = Resources.Resources.AC_Shell_Rul_Comp_IParam2_Name;
			Params.Input[2].NickName = CentralSettings.CanvasFullNames
				? Resources.Resources.AC_Shell_Rul_Comp_IParam2_Name
				: Resources.Resources.AC_Shell_Rul_Comp_IParam2_NickName;
			Params.Input[2].Description = Resources.Resources.AC_Shell_Rul_Comp_IParam2_Description;
			Params.Input[3].Name = Resources.Resources.AC_Shell_Rul_Comp_IParam3_Name;
			Params.Input[3].NickName = CentralSettings.CanvasFullNames
				? Resources.Resources.AC_Shell_Rul_Comp_IParam3_Name
				: Resources.Resources.AC_Shell_Rul_Comp_IParam3_NickName;
			Params.Input[3].Description = Resources.Resources.AC_Shell_Rul_Comp_IParam3_Description;
			Params.Output[0].Name = Resources.Resources.AC_Shell_Rul_Comp_OParam1_Name;
			Params.Output[0].NickName = CentralSettings.CanvasFullNames
				? Resources.Resources.AC_Shell_Rul_Comp_OParam1_Name
				: Resources.Resources.AC_Shell_Rul_Comp_OParam1_NickName;
			Params.Output[0].Description = Resources.Resources.AC_Shell_Rul_Comp_OParam1_Description;
			base.AddedToDocument(document);
		}

		protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
		{
			// Runs before the checks, so base work happens even when a curve is missing.
			base.SolveInstanceInternal(dataAccess);
			GH_Curve ghCurve1 = null;
			// Either curve missing or invalid ends the solve with no output. Both must pass before
			// anything is built.
			if (!dataAccess.GetData(1, ref ghCurve1))
				return;
			if (!ghCurve1.IsValid)
				return;
			GH_Curve ghCurve2 = null;
			if (!dataAccess.GetData(2, ref ghCurve2))
				return;
			if (!ghCurve2.IsValid)
				return;
			// Swapping inputs 1 and 2 swaps the constructor arguments.
			var ruledShell = new Base.AC_Shell_Ruled(ghCurve1.Value, ghCurve2.Value);
			Settings<Model.Settings.Shell_Ruled> settings = null;
			// Overwrites the shell's settings only when input 3 supplies a value.
			if (dataAccess.GetData(3, ref settings))
				ruledShell.Settings = settings.Value;
			dataAccess.SetData(0, new Types.AC_Shell(ruledShell));
		}

		/// <summary>
		/// The key must match Write. After a NullReferenceException during the version lookup,
		/// base.Read still runs.
		/// </summary>
		public override bool Read(GH_IReader reader)
		{
			try
			{
				reader.GetVersion("AC_RuledShellComponent");
			}
			catch (NullReferenceException)
			{
				return base.Read(reader);
			}
			return base.Read(reader);
		}

		public override bool Write(GH_IWriter writer)
		{
			// Must match the key in Read, or a saved version would not be found.
			writer.SetVersion("AC_RuledShellComponent", mVersion);
			return base.Write(writer);
		}
	}
}
