/*
 * Turns the selected parameters of a library part into optional Grasshopper inputs and, on each
 * solve, copies the incoming values back into those parameter objects. Assigning LibPart registers
 * one input per selected parameter, with the input type chosen from the parameter type.
 * SolveInstance finds each input again by matching its Name to the parameter's DescName, so
 * registration and solving rely on the same naming. Read and Write store the library part in its
 * own chunk before the base class's state.
 */
using System;
using PelbeRen.ArchiCADAttributes;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using GrassHopperConnection;
using Resources = PelbeRen.Resources.Resources;


namespace PelbeRen
{
	public abstract class AC_GDLSubComponent : AC_SubComponent, IAC_GDLComponentState
	{
		/// <summary>
		/// Backing field; assigning it directly skips input registration, which only the LibPart
		/// setter triggers.
		/// </summary>
		private LibPartManaged mLibPart;
		public LibPartManaged LibPart
		{
			get { return mLibPart; }
			set 
			{
				mLibPart = value;
				// Each assignment adds inputs for the new part's selected parameters; nothing here
				// removes inputs added for an earlier part.
				RegisterLibPartParams();
			}
		}

		protected AC_GDLSubComponent()
		{

		}

		private void RegisterLibPartParams()
		{
			// A null part registers no inputs.
			if (mLibPart == null)
				return;

			foreach (ParameterDataManaged pdm in mLibPart.SelectedParams)
			{
				IGH_Param newParam;
				// Numeric, boolean and string types use built-in Grasshopper parameters, while
				// line type, material, fill pattern and pen use the plug-in's attribute
				// parameters; an unspecified or unknown type throws and stops registering the
				// remaining parameters.
				switch (pdm.ParamType)
				{
					case LibPartParamType.INTEGER:
						newParam = new Param_Integer();
						break;
					case LibPartParamType.BOOL:
						newParam = new Param_Boolean();
						break;
					case LibPartParamType.REAL:
						newParam = new Param_Number();
						break;
					case LibPartParamType.STRING:
						newParam = new Param_String();
						break;
					case LibPartParamType.LINETYPE:
						newParam = new AC_LineTypePersistentParam();
						break;
					case LibPartParamType.MATERIAL:
						newParam = new AC_MaterialPersistentParam();
						break;
					case LibPartParamType.FILLPATTERN:
						newParam = new AC_FillPatternPersistentParam();
						break;
					case LibPartParamType.PEN:
						newParam = new AC_PenPersistentParam();
						break;
					case LibPartParamType.UNSPECIFIED:
						throw new ArgumentException(Resources.Resources.AC_GDLSubComponent_RegisterLibPartParams_Unspecified_LibPart_param_type_);
					default:
						throw new ArgumentOutOfRangeException();
				}
				// SolveInstance looks the input up by this Name, so it must stay equal to
				// DescName.
				newParam.Name = pdm.DescName;
				newParam.NickName = Utility.String.CreateParamNickName(pdm.DescName);
				newParam.Description = Utility.String.CreateLibPartParamDescription(pdm);
				// Optional, so an unconnected input does not block solving; its parameter then
				// keeps its current value.
				newParam.Optional = true;

				RegisterInputParam(newParam);
			}
		}

		public override void SolveInstance(IGH_DataAccess DA)
		{
			int i;
			IGH_Goo temp;
			foreach (ParameterDataManaged param in mLibPart.SelectedParams)
			{
				// Matching by name makes the lookup independent of where the input sits among the
				// registered inputs.
				i = InputParams.FindIndex(p => p.Name == param.DescName);
				temp = null;
				// A value is overwritten only when data arrived on that input.
				if (DA.GetData(i, ref temp))
				{
					switch (param.ParamType)
					{
						case LibPartParamType.UNSPECIFIED:
							break;
						case LibPartParamType.BOOL:
							// Booleans are stored as 1 or 0 in ValueNr and strings go into
							// ValueStr; every other type becomes a number, with attribute inputs
							// storing their attribute Index, e.g. a pen whose Index is 3 gives
							// ValueNr 3.
							param.ValueNr = ((GH_Boolean)temp).Value ? 1 : 0;
							break;
						case LibPartParamType.STRING:
							param.ValueStr = ((GH_String)temp).Value;
							break;
						case LibPartParamType.REAL:
							param.ValueNr = ((GH_Number)temp).Value;
							break;
						case LibPartParamType.INTEGER:
							param.ValueNr = ((GH_Integer)temp).Value;
							break;
						case LibPartParamType.LINETYPE:
							param.ValueNr = ((AC_LineType)temp).Value.Index;
							break;
						case LibPartParamType.MATERIAL:
							param.ValueNr = ((AC_Material)temp).Value.Index;
							break;
						case LibPartParamType.FILLPATTERN:
							param.ValueNr = ((AC_FillPattern)temp).Value.Index;
							break;
						case LibPartParamType.PEN:
							param.ValueNr = ((AC_Pen)temp).Value.Index;
							break;
						default:
							throw new ArgumentOutOfRangeException();
					}
				}
			}
		}

		public override void Read(GH_IO.Serialization.GH_IReader reader)
		{
			// The library-part inputs are registered only when no library part was set yet, before
			// the base class reads its own state; otherwise the existing inputs are kept.
			LibPartManaged readLibPart = Utility.IO.Read<LibPartManaged>(reader.FindChunk("AC_Settings_GDLState"));
			if (mLibPart == null)
				LibPart = readLibPart;
			else
				mLibPart = readLibPart;
			
			base.Read(reader);
		}

		public override void Write(GH_IO.Serialization.GH_IWriter writer)
		{
			// The chunk name must match the one Read looks up.
			Utility.IO.Write<LibPartManaged>(writer.CreateChunk("AC_Settings_GDLState"), mLibPart);
			base.Write(writer);
		}
	}
}
