#region Imports
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
#endregion
namespace ArchiCAD.Components {

	/// <summary>
	/// Base for "sub components" of ArchiCAD structural settings component
	/// </summary>
	public abstract class AC_SubComponent<TSettings> : IAC_SubComponent {

		#region ISC_Parameter

		/// <summary>
		/// Sub component parameter interface
		/// </summary>
		public interface ISC_Parameter {

			/// <summary>
			/// Used for attaching parameter to components (because of dynamics)
			/// </summary>
			IGH_Param Parameter { get; }

			/// <summary>
			/// Gives parameters additional behaviour
			/// </summary>
			void SolveParameter(TSettings sObj, IGH_DataAccess dataAccess, int index);

			void FullNameChanged();

		}

		#endregion

		#region SC_Parameter

		/// <summary>
		/// Sub component parameter
		/// </summary>
		public sealed class SC_Parameter<TValue> : ISC_Parameter where TValue : class, IGH_Goo {

			#region Fields

			/// <summary>
			/// Original nickname 
			/// </summary>
			private readonly string mNickName;
			/// <summary>
			/// Interna parameter
			/// </summary>
			private readonly IGH_Param mParam;
			/// <summary>
			/// Additional behavior
			/// </summary>
			private readonly Action<TSettings, IGH_DataAccess, int> mParameterSolver;

			#endregion

			#region Properties

			public IGH_Param Parameter {
				get { return mParam; }
			}

			#endregion

			#region Ctor

			/// <summary>
			/// ctor
			/// </summary>
			/// <param name="parameter">Gh parameter which to held in current instance</param>
			/// <param name="paramDecorator">Gives parameter's additional behavior</param>
			public SC_Parameter(GH_Param<TValue> parameter, Action<TSettings, TValue> paramDecorator) {
				mParam = parameter;
				mNickName = parameter.NickName;

				mParam.NickName = Grasshopper.CentralSettings.CanvasFullNames ? mParam.Name : mParam.NickName;

				mParameterSolver = (sObj, da, idx) => {
					if (paramDecorator == null) return;

					TValue val = null;
					if (da.GetData(idx, ref val)) paramDecorator(sObj, val);
				};
			}

			#endregion

			#region Methods

			public void SolveParameter(TSettings sObj, IGH_DataAccess dataAccess, int index) {
				mParameterSolver(sObj, dataAccess, index);
			}

			public void FullNameChanged() {
				mParam.NickName = Grasshopper.CentralSettings.CanvasFullNames ?
					mParam.Name : mNickName;
			}

			#endregion

		}

		#endregion

		#region Fields

		private readonly List<ISC_Parameter> mInputParams;

		private readonly List<ISC_Parameter> mOutputParams;

		/// <summary>
		/// GUID of owner
		/// </summary>
		protected Guid mParentGuid;

		#endregion

		#region Properties

		/// <summary>
		/// Component description
		/// </summary>
		public abstract string Description { get; }

		/// <summary>
		/// Parameters for owner, just inputs params by now
		/// </summary>
		public List<IGH_Param> InputParams { get { return mInputParams.Select(p => p.Parameter).ToList(); } }

		/// <summary>
		/// Component identifier
		/// </summary>
		public abstract Guid Guid { get; }

		/// <summary>
		/// Component icon
		/// </summary>
		public abstract Bitmap Icon { get; }

		/// <summary>
		/// Component name
		/// </summary>
		public abstract string Name { get; }

		/// <summary>
		/// Component nickname
		/// </summary>
		public abstract string NickName { get; }

		public List<IGH_Param> OutputParams { get { return mOutputParams.Select(p => p.Parameter).ToList(); } }

		/// <summary>
		/// GUID of owner
		/// </summary>
		public Guid ParentGuid {
			get { return mParentGuid; }
			set { mParentGuid = value; }
		}

		#endregion

		#region Ctor

		/// <summary>
		/// ctor
		/// </summary>
		/// <param name="parentGuid">GUID of owner</param>
		public AC_SubComponent(Guid parentGuid) {
			mParentGuid = parentGuid;

			mInputParams = new List<ISC_Parameter>();
			mOutputParams = new List<ISC_Parameter>();
		}

		#endregion

		#region Methods

		public static ISC_Parameter CreateParameter<TParam>(GH_Param<TParam> param, Action<TSettings, TParam> paramDecorator) where TParam : class, IGH_Goo {
			return new SC_Parameter<TParam>(param, paramDecorator);
		}

		/// <summary>
		/// Creates an instance of `TSettings`
		/// </summary>
		protected virtual TSettings CreateInstanceT() {
			return default(TSettings);
		}

		/// <summary>
		/// Gets '"parent" component instance
		/// </summary>
		/// <returns>Data structure tool parent component instance</returns>
		protected AC_StructuralSettingsComponent GetParent() {
			return AC_ObjectManager.Instance.GetObjectByGuid(mParentGuid, true) as AC_StructuralSettingsComponent;
		}

		protected void RegisterInputParam(ISC_Parameter param) {
			mInputParams.Add(param);
		}

		protected void RegisterInputParam(ISC_Parameter param, int index) {
			mInputParams.Insert(index, param);
		}

		/// <summary>
		/// Toggle state of data structure parent component
		/// </summary>
		/// <param name="newState">New state</param>
		/// <param name="text">Reason why state is being switched</param>
		protected void NotifyStateChange(Type newState, string text) {
			AC_StructuralSettingsComponent owner = GetParent();
			if (owner != null) owner.SwitchToState(newState, text, false);
		}

		/// <summary>
		/// Adds parameter to outputs of the SC
		/// </summary>
		/// <param name="param">Parameter which will be added</param>
		protected void RegisterOutputParam(ISC_Parameter param) {
			mOutputParams.Add(param);
		}

		#endregion

		#region ISC

		public virtual void AppendMenuItems(ToolStripDropDown menu) {
		}

		/// <summary>
		/// Sub-component doesn't need contextual solve instance events (so far)
		/// </summary>
		public virtual void AfterSolveInstance() {
		}

		/// <summary>
		/// Contextual solve instance events are called before the main SolveInstance handler.
		/// </summary>
		public virtual void BeforeSolveInstance() {
		}

		public virtual void ExpireDownStreamObjects() {
			foreach (IGH_Param param in OutputParams)
				AC_Utility.Invoke(() => param.ExpireSolution(false));
		}

		public void FullNamesChanged() {
			foreach (var param in mInputParams)
				param.FullNameChanged();

			foreach (var param in mOutputParams)
				param.FullNameChanged();
		}

		/// <summary>
		/// Sub-component doesn't need contextual solve instance events (so far)
		/// </summary>
		public virtual void InstanceActivated() {
		}

		/// <summary>
		/// Sub-component doesn't need contextual solve instance events (so far)
		/// </summary>
		public virtual void InstanceDeactivated() {
		}

		/// <summary>
		/// Reads the state of the input parameters
		/// </summary>
		public virtual void Read(GH_IReader reader) {
			for (int i = 0 ; i < InputParams.Count ; ++i) {
				InputParams[i].Read(reader.FindChunk("AC_Settings_State", i));
			}
		}

		/// <summary>
		/// Each sub-component will create its settings object
		/// </summary>
		public virtual void SolveInstance(IGH_DataAccess dataAccess) {
			TSettings settObj = CreateInstanceT();
			IGH_Component owner = GetParent();

			for (int i = 0 ; i < mInputParams.Count ; ++i) {
				ISC_Parameter p = mInputParams[i];
				int paramIndex = owner.Params.IndexOfInputParam(p.Parameter.InstanceGuid);
				p.SolveParameter(settObj, dataAccess, paramIndex);
			}

			dataAccess.SetData(0, settObj);
		}

		public virtual void Write(GH_IWriter writer) {
			for (int i = 0 ; i < InputParams.Count ; ++i) {
				InputParams[i].Write(writer.CreateChunk("AC_Settings_State", i));
			}
		}

		#endregion

	}

}
