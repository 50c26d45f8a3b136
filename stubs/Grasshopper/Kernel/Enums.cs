// Stand-in for the Grasshopper host: the kernel's enumerations.
using System;

namespace Grasshopper.Kernel
{
	/// <summary>
	/// This stub has only three exposure levels; Grasshopper itself also defines tertiary and
	/// further levels.
	/// </summary>
	[Flags]
	public enum GH_Exposure
	{
		hidden = -1,
		primary = 2,
		secondary = 4,
	}

	public enum GH_ParamAccess
	{
		item,
		list,
		tree,
	}

	public enum GH_ParamKind
	{
		unknown,
		floating,
		input,
		output,
	}

	public enum GH_ParameterSide
	{
		Input,
		Output,
	}

	public enum GH_RuntimeMessageLevel
	{
		Blank,
		Remark,
		Warning,
		Error,
	}

	public enum GH_SolutionPhase
	{
		Blank,
		Collecting,
		Collected,
		Computing,
		Computed,
		Failed,
	}

	public enum GH_GetterResult
	{
		success,
		cancel,
		accept,
	}

	public enum GH_LoadingInstruction
	{
		Proceed,
	}

	public enum GH_ObjectEventType
	{
		PersistentData,
		Sources,
	}

	public enum GH_DocumentContext
	{
		Open,
		Close,
	}
}
