// Stand-in for the Grasshopper host: a component whose inputs or outputs the user can add and remove.
namespace Grasshopper.Kernel
{
	/// <summary>
	/// When such a component is read, the host makes the parameters it lacks (by CreateParameter, or else of the kind
	/// written) before it reads their data, and then lets the component set itself up by VariableParameterMaintenance.
	/// </summary>
	public interface IGH_VariableParameterComponent
	{
		IGH_Param CreateParameter(GH_ParameterSide side, int index);
		void VariableParameterMaintenance();
	}
}
