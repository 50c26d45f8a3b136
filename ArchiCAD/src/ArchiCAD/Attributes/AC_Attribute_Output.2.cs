/*
 * Base attributes for ARCHICAD output parameters: HasOutputGrip returns false, so the canvas shows
 * no output grip for them.
 */
using GH_IO.Serialization;
using Grasshopper.GUI.Canvas;
using Grasshopper.GUI.Base;
using Grasshopper.GUI;
using Grasshopper.Kernel.Attributes;
using Grasshopper.Kernel;

namespace ArchiCAD.Attributes
{
	public abstract class AC_Attribute_Output<T> : AC_Attribute<T> where T : Params.IAC_Param
	{
		#region Con-/Destruction
		protected AC_Attribute_Output(T owner) : base(owner) { }
		#endregion

		#region Properties
		public override bool HasOutputGrip { get { return false; } }

        #endregion
    }

}
