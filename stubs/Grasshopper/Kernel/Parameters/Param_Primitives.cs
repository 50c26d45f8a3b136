// Stand-in for the Grasshopper host: the number, integer, text, boolean and generic parameters.
using System;
using GH_IO.Serialization;
using Grasshopper.Kernel.Types;

namespace Grasshopper.Kernel.Parameters
{
	public class Param_Number : GH_PersistentParam<GH_Number>
	{
		public Param_Number() : base(new GH_InstanceDescription("Number", "Num", "Contains a collection of floating point numbers", "Params", "Primitive"))
		{
		}

		public override Guid ComponentGuid => new Guid("{6f3c5c6e-3d36-4b0e-8a5c-1b9d1a6a0b01}");

		/// <summary>
		/// Whether the numbers are angles, and whether such angles are in degrees; the values are left as given.
		/// </summary>
		public bool AngleParameter { get; set; }
		/// <summary>
		/// The host turns degree values into radians when both flags are set; this stub never does.
		/// </summary>
		public bool UseDegrees { get; set; }

		public override bool Write(GH_IWriter writer)
		{
			base.Write(writer);
			writer.SetBoolean("AngleParameter", AngleParameter);
			writer.SetBoolean("UseDegrees", UseDegrees);
			return true;
		}

		public override bool Read(GH_IReader reader)
		{
			base.Read(reader);
			if (reader.ItemExists("AngleParameter")) AngleParameter = reader.GetBoolean("AngleParameter");
			if (reader.ItemExists("UseDegrees")) UseDegrees = reader.GetBoolean("UseDegrees");
			return true;
		}
	}

	public class Param_Integer : GH_PersistentParam<GH_Integer>
	{
		public Param_Integer() : base(new GH_InstanceDescription("Integer", "Int", "Contains a collection of integer numbers", "Params", "Primitive"))
		{
		}

		public override Guid ComponentGuid => new Guid("{6f3c5c6e-3d36-4b0e-8a5c-1b9d1a6a0b02}");
	}

	public class Param_String : GH_PersistentParam<GH_String>
	{
		public Param_String() : base(new GH_InstanceDescription("Text", "Txt", "Contains a collection of text fragments", "Params", "Primitive"))
		{
		}

		public override Guid ComponentGuid => new Guid("{6f3c5c6e-3d36-4b0e-8a5c-1b9d1a6a0b03}");
	}

	public class Param_Boolean : GH_PersistentParam<GH_Boolean>
	{
		public Param_Boolean() : base(new GH_InstanceDescription("Boolean", "Bool", "Contains a collection of boolean values", "Params", "Primitive"))
		{
		}

		public override Guid ComponentGuid => new Guid("{6f3c5c6e-3d36-4b0e-8a5c-1b9d1a6a0b04}");
	}

	/// <summary>
	/// A parameter of any data: foreign objects are wrapped.
	/// </summary>
	public class Param_GenericObject : GH_Param<IGH_Goo>
	{
		/// <summary>
		/// Unlike the host's generic parameter, this one keeps no data of its own.
		/// </summary>
		public Param_GenericObject() : base(new GH_InstanceDescription("Generic Data", "Generic", "Contains a collection of generic data", "Params", "Primitive"))
		{
		}

		public override Guid ComponentGuid => new Guid("{6f3c5c6e-3d36-4b0e-8a5c-1b9d1a6a0b05}");
	}
}
