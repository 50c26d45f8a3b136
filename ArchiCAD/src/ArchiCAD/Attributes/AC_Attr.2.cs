/*
 * Narrows AC_Attribute_Input to owners implementing IAC_Param_Attr and passes the owner straight
 * through.
 */
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.GUI.Base;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;

namespace ArchiCAD.Attributes
{
	public abstract class AC_Attr<T> : AC_Attribute_Input<T> where T : Params.IAC_Param_Attr
	{
		protected AC_Attr(T owner) : base(owner) { }
	}
}
