/*
 * Parameter attributes that never show an output grip.
 */
using Grasshopper.Kernel;

namespace PelbeRen
{
	public abstract class AC_OutputAttributes<T> : AC_Attributes<T> where T : IGH_DocumentObject
	{
		public override bool HasOutputGrip => false;

		protected AC_OutputAttributes (T owner) : base (owner)
		{
		}
	}
}
