#region Imports

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;

#endregion

namespace ArchiCAD.Components {
	/// <summary>
	/// Base for sub components of components
	/// </summary>
	public abstract class AC_SubComponent : IAC_SubComponent {

		#region Fields

		/// <summary>
		/// Input parameter
		/// </summary>
		private readonly List<IGH_Param> mInputParams;
		/// <summary>
		/// Nicknames
		/// </summary>
		private readonly List<string> mNickNames;
		/// <summary>
		/// Output parameter
		/// </summary>
		private readonly List<IGH_Param> mOutputParams;
		/// <summary>
		/// Parent guid
		/// </summary>
		protected Guid mParentGuid;

		#endregion

		#region Properties

		/// <summary>
		/// Gets the description.
		/// </summary>
		public abstract string Description { get; }

		/// <summary>
		/// Gets the guid.
		/// </summary>
		public abstract Guid Guid { get; }

		/// <summary>
		/// Gets the icon.
		/// </summary>
		public abstract Bitmap Icon { get; }

		/// <summary>
		/// Gets the input parameters.
		/// </summary>
		public List<IGH_Param> InputParams {
			get { return mInputParams; }
		}

		/// <summary>
		/// Gets the name.
		/// </summary>
		public abstract string Name { get; }

		/// <summary>
		/// Gets the nickname.
		/// </summary>
		public abstract string NickName { get; }

		/// <summary>
		/// Gets the output parameters.
		/// </summary>
		public List<IGH_Param> OutputParams {
			get { return mOutputParams; }
		}

		/// <summary>
		/// Gets or sets the parent guid.
		/// </summary>
		public Guid ParentGuid {
			get { return mParentGuid; }
			set { mParentGuid = value; }
		}

		public IGH_ActiveObject Parent { get { return AC_ObjectManager.Instance.GetObjectByGuid(mParentGuid, true) as IGH_ActiveObject; } }

		#endregion

		#region Ctor

		/// <summary>
		/// Initializes a new instance of the <see cref="AC_SubComponent"/> class.
		/// </summary>
		/// <param name="parentGuid">The parent GUID.</param>
		protected AC_SubComponent(Guid parentGuid) {
			mParentGuid = parentGuid;
			mInputParams = new List<IGH_Param>();
			mNickNames = new List<string>();
			mOutputParams = new List<IGH_Param>();
		}

		#endregion

		#region Methods

		public virtual void AppendMenuItems(ToolStripDropDown menu) {
		}

		/// <summary>
		/// Registers the input param.
		/// </summary>
		/// <param name="param">The parameter.</param>
		protected void RegisterInputParam(IGH_Param param) {
			mInputParams.Add(param);
			mNickNames.Add(param.NickName);

			param.NickName = Grasshopper.CentralSettings.CanvasFullNames ? param.Name : param.NickName;
		}

		/// <summary>
		/// Registers the input param.
		/// </summary>
		/// <param name="param">The parameter.</param>
		/// <param name="defaultValue">Default value.</param>
		protected void RegisterInputParam<T>(GH_PersistentParam<T> param, T defaultValue) where T : class, IGH_Goo {
			mInputParams.Add(param);
			mNickNames.Add(param.NickName);

			param.NickName = Grasshopper.CentralSettings.CanvasFullNames ? param.Name : param.NickName;

			param.SetPersistentData(defaultValue);
		}

		/// <summary>
		/// Registers the input param.
		/// </summary>
		/// <param name="param">The parameter.</param>
		/// <param name="defaultValues">Default values.</param>
		protected void RegisterInputParam<T>(GH_PersistentParam<T> param, IEnumerable<T> defaultValues) where T : class, IGH_Goo {
			mInputParams.Add(param);
			mNickNames.Add(param.NickName);

			param.NickName = Grasshopper.CentralSettings.CanvasFullNames ? param.Name : param.NickName;

			param.SetPersistentData(defaultValues);
		}

		/// <summary>
		/// Registers the output param.
		/// </summary>
		/// <param name="param">The parameter.</param>
		protected void RegisterOutputParam(IGH_Param param) {
			mOutputParams.Add(param);
			mNickNames.Add(param.NickName);

			param.NickName = Grasshopper.CentralSettings.CanvasFullNames ? param.Name : param.NickName;
		}

		#endregion
		#region ISubComponent

		/// <summary>
		/// Contextual solve instance events are called after the main SolveInstance handler.
		/// </summary>
		public virtual void AfterSolveInstance() {
		}

		/// <summary>
		/// Contextual solve instance events are called before the main SolveInstance handler.
		/// </summary>
		public virtual void BeforeSolveInstance() {
		}

		public virtual void ExpireDownStreamObjects() {
			foreach (IGH_Param param in mOutputParams)
				AC_Utility.Invoke(() => param.ExpireSolution(false));
		}

		public void FullNamesChanged() {
			for (int i = 0 ; i < mInputParams.Count ; ++i) {
				mInputParams[i].NickName = Grasshopper.CentralSettings.CanvasFullNames ? mInputParams[i].Name : mNickNames[i];
			}

			for (int i = 0 ; i < mOutputParams.Count ; ++i) {
				mOutputParams[i].NickName = Grasshopper.CentralSettings.CanvasFullNames ? mOutputParams[i].Name : mNickNames[mInputParams.Count + i];
			}
		}

		/// <summary>
		/// Is called when the current instance is activated.
		/// </summary>
		public virtual void InstanceActivated() {
		}

		/// <summary>
		/// Is called when the current instance is deactivated.
		/// </summary>
		public virtual void InstanceDeactivated() {
		}

		/// <summary>
		/// Reads the specified reader.
		/// </summary>
		/// <param name="reader">The reader.</param>
		public virtual void Read(GH_IReader reader) {
			for (int i = 0 ; i < InputParams.Count ; ++i) {
				InputParams[i].Read(reader.FindChunk("AC_Settings_State", i));
			}
		}

		/// <summary>
		/// Solves the instance.
		/// </summary>
		public virtual void SolveInstance(IGH_DataAccess dataAccess) {
		}

		/// <summary>
		/// Writes the specified writer.
		/// </summary>
		/// <param name="writer">The writer.</param>
		public virtual void Write(GH_IWriter writer) {
			for (int i = 0 ; i < InputParams.Count ; ++i) {
				InputParams[i].Write(writer.CreateChunk("AC_Settings_State", i));
			}
		}

		#endregion

	}
}
