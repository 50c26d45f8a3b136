/*
 * Abstract generic base for shell goo whose value is an IShellManaged element. It adds the
 * IAC_Shell interface to the shared geometric goo and reports the shell resource string from
 * ToString, TypeName and TypeDescription. The constructors pass the element or source straight to
 * the base.
 */
using PelbeRen.Utility;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Parameters;
using Grasshopper;
using Grasshopper.Kernel.Data;
using PelbeRen.Resources;

using Rhino;
using Rhino.Geometry;
using Rhino.Display;

using GrassHopperConnection;



namespace PelbeRen
{
	public abstract class AC_ShellGoo<T>: AC_GeometricGoo<T>, IAC_Shell where T: class, IShellManaged
	{
		public AC_ShellGoo ()
		{
		}

		public AC_ShellGoo (T elem): base (elem)
		{
		}

		public AC_ShellGoo (AC_ShellGoo<T> source): base (source)
		{
		}


		public override string ToString ()
		{
			return Resources.Resources.AC_ShellGoo_ToString_Shell;
		}

		public override string TypeDescription {
			get {
				return Resources.Resources.AC_ShellGoo_ToString_Shell;
			}
		}

		public override string TypeName {
			get {
				return Resources.Resources.AC_ShellGoo_ToString_Shell;
			}
		}
	}
}
