/*
 * Turns Grasshopper parameters and components into script text for a GSMModel by building strings.
 * GHParam holds the two values every converter shares: Item, the index of the data item to emit,
 * and Upward, which chooses between following a parameter's sources and reading its own data.
 * GSMArrayPolar writes a loop that rotates and places a previously named group, handing its plane,
 * integer and number inputs to GSMPlane, GSMInteger and GSMNumber. GSMBoolean resolves a boolean
 * parameter to text by recursing through its sources, delegating to the owning component, or
 * reading its stored values.
 */
using System;
using GH = Grasshopper;
using GHKernelTypes = Grasshopper.Kernel.Types;
using MassXForms;

namespace PelbeRen
{
	public class GHParam
	{
		private int item;
		private bool upward = true;
		public bool Upward {
			get { return upward; }
			set { upward = value; }
		}

		public int Item {
			get { return item; }
			set { item = value; }
		}

		public GHParam(int itm, bool upwd)
		{
			upward = upwd;
			item = itm;
		}
	}

	public class GSMArrayPolar : GHParam
	{
		private Component_ArrayPolar ghArrayPolar;
		private String previousGroupName;

		public GSMArrayPolar(GH.Kernel.GH_Component component, int itm, string pGroupName, bool upwd): base(itm,upwd)
		{
			ghArrayPolar = component as Component_ArrayPolar;
			previousGroupName = pGroupName;
		}
		~GSMArrayPolar()
		{
		}

		public string ToGSMScript(GSMModel model)
		{
			String script = string.Empty;
			// Nothing is emitted unless the first output holds data, so a component without
			// results yields an empty string.
			if (ghArrayPolar.Params.Output[0].VolatileDataCount != 0)
			{
				// The group name combines Item with the component's instance GUID, so names differ
				// between components and between items of one component.
				String groupName = "ArrayPolar" + Item.ToString() + "_" + ghArrayPolar.InstanceGuid.ToString();
				// When not Upward, the loop is wrapped in its own GROUP block that is closed and
				// placed further down; when Upward, only the bare loop lines are returned.
				if (!Upward)
				{
					script = "GROUP\t\"" + groupName + "\"\n";
				}

				// Inputs 1, 2 and 3 are converted as a plane, an integer and a number. Each item
				// number comes from GHComponents.GetItemNrOfParam, and each converter is built
				// with Upward true.
				GSMPlane ghPlane = new GSMPlane(ghArrayPolar.Params.Input[1] as GH.Kernel.Parameters.Param_Plane, GHComponents.GetItemNrOfParam(ghArrayPolar.Params.Input, 1, Item), true);
				script += ghPlane.ToGSMScript(model);

				GSMInteger ghInteger = new GSMInteger(ghArrayPolar.Params.Input[2] as GH.Kernel.Parameters.Param_Integer, GHComponents.GetItemNrOfParam(ghArrayPolar.Params.Input, 2, Item), true);
				GSMNumber ghNumber = new GSMNumber(ghArrayPolar.Params.Input[3] as GH.Kernel.Parameters.Param_Number, GHComponents.GetItemNrOfParam(ghArrayPolar.Params.Input, 3, Item), true);

				script += "\tfor n = 1 to " + ghInteger.ToGSMScript(model) + "\n";
				// Each pass rotates about z by the number divided by the integer; with "6" and
				// "360" the loop runs 6 times with a rotz of 360 / 6.
				script += "\t\trotz\t" + ghNumber.ToGSMScript(model) + " /\t" + ghInteger.ToGSMScript(model) + "\n";
				// Without a previous group name, the loop emits only the rotations.
				if (previousGroupName != null)
				{
					script += "\t\tPLACEGROUP \"" + previousGroupName + "\"\n";
				}
				script += "\tnext n\n";
				if (!Upward)
				{
					script += "ENDGROUP\n";
					// A hidden component still defines its group, but its PLACEGROUP line gets a
					// leading "!".
					script += ghArrayPolar.Hidden ? "!" : "";
					script += "PLACEGROUP \"" + groupName + "\"\n\n";

					// After the group is placed, the output geometry is converted with the same
					// group name and with Upward false.
					GSMGeometry ghGeom = new GSMGeometry(ghArrayPolar.Params.Output[0] as GH.Kernel.Parameters.Param_Geometry, Item, groupName, Upward);
					script += ghGeom.ToGSMScript(model);
				}
			}
			return script;
		}
	}

	public class GSMBoolean : GHParam
	{
		Grasshopper.Kernel.Parameters.Param_Boolean paramBoolean;

		public GSMBoolean(Grasshopper.Kernel.Parameters.Param_Boolean number, int itm, bool upwd) : base(itm,upwd)
		{
			paramBoolean = number;
		}

		~GSMBoolean()
		{
		}

		private String ParamBooleanToGSMScript(GSMModel model, GH.Kernel.Parameters.Param_Boolean pBoolean, int itm)
		{
			String script = string.Empty;

			// When Upward with connected sources, the source at index itm is followed, or the last
			// one when itm is past the end; with two sources and itm 5, the second is used. Source
			// types other than boolean, integer or number add nothing.
			if (Upward && pBoolean.SourceCount != 0)
			{
				if (itm >= pBoolean.SourceCount)
				{
					GH.Kernel.IGH_Param newSource = pBoolean.Sources[pBoolean.SourceCount - 1];
					if (newSource is GH.Kernel.Parameters.Param_Boolean)
					{
						// A boolean source recurses with the same item index, so chains of boolean
						// parameters are walked until another branch applies.
						script += ParamBooleanToGSMScript(model, newSource as GH.Kernel.Parameters.Param_Boolean, itm);
					}
					else if (newSource is GH.Kernel.Parameters.Param_Integer)
					{
						GSMInteger geometry = new GSMInteger(newSource as GH.Kernel.Parameters.Param_Integer, itm, Upward);
						script += geometry.ToGSMScript(model);
					}
					else if (newSource is GH.Kernel.Parameters.Param_Number)
					{
						GSMNumber number = new GSMNumber(newSource as GH.Kernel.Parameters.Param_Number, itm, Upward);
						script += number.ToGSMScript(model);
					}
				}
				else
				{
					int num = 0;
					foreach (GH.Kernel.IGH_Param source in pBoolean.Sources)
					{
						if (num == itm)
						{
							if (source is GH.Kernel.Parameters.Param_Boolean)
							{
								script += ParamBooleanToGSMScript(model, source as GH.Kernel.Parameters.Param_Boolean, itm);
								break;
							}
							else if (source is GH.Kernel.Parameters.Param_Integer)
							{
								GSMInteger geometry = new GSMInteger(source as GH.Kernel.Parameters.Param_Integer, itm, Upward);
								script += geometry.ToGSMScript(model);
								break;
							}
							else if (source is GH.Kernel.Parameters.Param_Number)
							{
								GSMNumber number = new GSMNumber(source as GH.Kernel.Parameters.Param_Number, itm, Upward);
								script += number.ToGSMScript(model);
								break;
							}
						}
						num++;
					}
				}
			}
			else if (pBoolean.Attributes.Parent is GH.Kernel.Attributes.GH_ComponentAttributes && Upward && pBoolean.Kind == GH.Kernel.GH_ParamKind.output)
			{
				// Reached only when Upward and there are no sources: for an output parameter, its
				// owning component is converted for this item instead.
				GH.Kernel.Attributes.GH_ComponentAttributes parentAttribute = pBoolean.Attributes.Parent as GH.Kernel.Attributes.GH_ComponentAttributes;
				GH.Kernel.GH_Component component = parentAttribute.Owner as GH.Kernel.GH_Component;
				script += GHComponents.ComponentToGSMScript(component, itm, model, null, false);
			}
			else if (pBoolean.VolatileDataCount != 0)
			{
				// Otherwise the parameter's own volatile data is read, and an index past the end
				// clamps to the last item, so 3 values and itm 7 use the third.
				if (itm >= pBoolean.VolatileDataCount)
				{
					GH.Kernel.Data.GH_Structure<GH.Kernel.Types.GH_Boolean> ghStructure = pBoolean.VolatileData as GH.Kernel.Data.GH_Structure<GH.Kernel.Types.GH_Boolean>;
					GH.Kernel.Types.GH_Boolean ghValue = ghStructure.get_DataItem(pBoolean.VolatileDataCount - 1);
					GH.Kernel.Types.GH_Boolean bValue = ghValue as GH.Kernel.Types.GH_Boolean;
					// bool.ToString writes "True" or "False".
					script += bValue.Value.ToString();
				}
				else
				{
					int num = 0;
					// AllData(true) flattens all branches while skipping nulls; a non-GH_Boolean
					// at position itm adds nothing.
					foreach (GH.Kernel.Types.IGH_Goo goo in pBoolean.VolatileData.AllData(true))
					{
						if (num == itm)
						{
							if (goo is GH.Kernel.Types.GH_Boolean)
							{
								GH.Kernel.Types.GH_Boolean bValue = goo as GH.Kernel.Types.GH_Boolean;
								script += bValue.Value.ToString();
								break;
							}
						}
						num++;
					}
				}
			}
			return script;
		}

		public string ToGSMScript(GSMModel model)
		{
			String script = string.Empty;
			// Public entry point that converts the stored parameter for this converter's own Item.
			script += ParamBooleanToGSMScript(model, paramBoolean, Item);
			return script;
		}
	}
}
