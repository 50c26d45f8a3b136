/*
 * Base attributes for ARCHICAD input parameters: HasInputGrip returns false, so the canvas shows
 * no input grip for them.
 */
using GH_IO.Serialization;
using Grasshopper.GUI.Canvas;
using Grasshopper.GUI.Base;
using Grasshopper.GUI;
using Grasshopper.Kernel.Attributes;
using Grasshopper.Kernel;

namespace ArchiCAD.Attributes
{
	public abstract class AC_Attribute_Input<T> : AC_Attribute<T> where T : Params.IAC_Param
	{
		#region Con-/Destruction
		protected AC_Attribute_Input(T owner) : base(owner) { }
		#endregion

		#region Properties
		public override bool				HasInputGrip						{ get { return false; } }
		#endregion
	}

}
