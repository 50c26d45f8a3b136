// Stand-in for the Grasshopper host: what a component registers its inputs and outputs through.
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;

namespace Grasshopper.Kernel
{
	public abstract partial class GH_Component
	{
		/// <summary>
		/// This stub offers shortcuts only for boolean, point and curve parameters, unlike
		/// Grasshopper's manager, which has an Add method for each standard parameter type, such as
		/// numbers, integers and text.
		/// </summary>
		public abstract class GH_ParamManager
		{
			protected readonly GH_Component m_owner;

			protected GH_ParamManager(GH_Component owner)
			{
				m_owner = owner;
			}

			protected abstract int Register(IGH_Param param);

			public int AddParameter(IGH_Param param)
			{
				return Register(param);
			}

			public int AddParameter(IGH_Param param, string name, string nickname, string description, GH_ParamAccess access)
			{
				param.Name = name;
				param.NickName = nickname;
				param.Description = description;
				param.Access = access;
				return Register(param);
			}

			public int AddBooleanParameter(string name, string nickname, string description, GH_ParamAccess access)
			{
				return AddParameter(new Param_Boolean(), name, nickname, description, access);
			}

			public int AddBooleanParameter(string name, string nickname, string description, GH_ParamAccess access, bool @default)
			{
				var param = new Param_Boolean();
				param.SetPersistentData(new GH_Boolean(@default));
				return AddParameter(param, name, nickname, description, access);
			}

			public int AddPointParameter(string name, string nickname, string description, GH_ParamAccess access)
			{
				return AddParameter(new Param_Point(), name, nickname, description, access);
			}

			public int AddCurveParameter(string name, string nickname, string description, GH_ParamAccess access)
			{
				return AddParameter(new Param_Curve(), name, nickname, description, access);
			}
		}

		public class GH_InputParamManager : GH_ParamManager
		{
			public GH_InputParamManager(GH_Component owner) : base(owner)
			{
			}

			protected override int Register(IGH_Param param)
			{
				m_owner.Params.RegisterInputParam(param);
				return m_owner.Params.Input.Count - 1;
			}
		}

		public class GH_OutputParamManager : GH_ParamManager
		{
			public GH_OutputParamManager(GH_Component owner) : base(owner)
			{
			}

			protected override int Register(IGH_Param param)
			{
				m_owner.Params.RegisterOutputParam(param);
				return m_owner.Params.Output.Count - 1;
			}
		}
	}
}
