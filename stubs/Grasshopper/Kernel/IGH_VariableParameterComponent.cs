// Stand-in for the Grasshopper host: a component whose inputs or outputs the user can add and remove.
namespace Grasshopper.Kernel
{
	public interface IGH_VariableParameterComponent
	{
	}
}
