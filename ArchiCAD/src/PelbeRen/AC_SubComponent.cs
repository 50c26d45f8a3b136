using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Grasshopper.Kernel;
using GH_IO.Serialization;

namespace PelbeRen
{
	/// <summary>
	/// Abstract base class for GDL Scripted Object Creator Components
	/// </summary>
	public abstract class AC_SubComponent : IAC_ComponentState
	{		
		/// <summary>
		/// Holds the original nicknames, inputs first and then outputs, in the order they were
		/// registered; FullNamesChanged depends on this layout.
		/// </summary>
		private readonly List<string> mNickNames = new List<string>();
		private readonly List<IGH_Param> mInputParams = new List<IGH_Param>();
		private readonly List<IGH_Param> mOutParams = new List<IGH_Param>();

		#region Properties
		/// <summary>
		/// Give every subcomponent a UUID
		/// </summary>
		public abstract Guid Guid { get; }

		/// <summary>
		/// Give every subcomponent an icon to
		/// demonstate the output.
		/// </summary>
		public abstract Bitmap Icon { get; }

		/// <summary>
		/// Give every subcomponent a name. We recommend appending
		/// (ArchiCAD) after the name of a UI subComponent.
		/// </summary>
		public abstract string Name { get; }

		/// <summary>
		/// Give every subcomponent a nickname. We recommend appending
		/// (ArchiCAD)
		/// </summary>
		public abstract string NickName { get; }

		/// <summary>
		/// Give every subcomponent a description.
		/// </summary>
		public abstract string Description { get; }

		/// <summary>
		/// List of input parameters in wich the component gets Data
		/// </summary>
		public List<IGH_Param> InputParams => mInputParams;

		/// <summary>
		/// List of output parameters in wich the component sets Data
		/// on some attribute.
		/// </summary>
		public List<IGH_Param> OutputParams => mOutParams;		
		#endregion
		#region Methods
		/// <summary>
		/// The actual calculation the component is doing.
		/// Gets implemented in the concrete child class.
		/// </summary>
		/// <param name="DA">IGH_DataAccess</param>		
		public abstract void SolveInstance(IGH_DataAccess DA);

		/// <summary>
		///  The subcomponents will be managed from their reagardeing components.
		///  Because they will be no actual grasshopper Components.
		///  This method is used to register a subcomponent with the regading component.
		/// </summary>
		/// <param name="param">IGH_Param</param>
		protected void RegisterInputParam(IGH_Param param)
		{
			// Outputs are expected to be registered after all inputs, because output nicknames are
			// looked up at index input count plus position.
			mInputParams.Add(param);
			mNickNames.Add(param.NickName);
			// The original nickname is stored before it may be replaced by the full name, so it
			// can be restored later.
			param.NickName = Grasshopper.CentralSettings.CanvasFullNames ? param.Name : param.NickName;
		}		

		/// <summary>
		/// Registering output parameters.
		/// nicknames get replaced with the name if fullNames is set
		/// </summary>
		/// <param name="param">IGH_Param</param>
		protected void RegisterOutputParam(IGH_Param param)
		{
			mOutParams.Add(param);
			mNickNames.Add(param.NickName);
			param.NickName = Grasshopper.CentralSettings.CanvasFullNames ? param.Name : param.NickName;
		}

		/// <summary>
		/// Switch name and nicknames for all input and output parameters
		/// </summary>
		public void FullNamesChanged()
		{
			for (int i = 0; i < mInputParams.Count; i++)
			{
				mInputParams[i].NickName = Grasshopper.CentralSettings.CanvasFullNames ? mInputParams[i].Name : mNickNames[i];
			}
			for (int i = 0; i < mOutParams.Count; i++)
			{
				// For example, with 3 inputs the second output's nickname sits at index 4.
				mOutParams[i].NickName = Grasshopper.CentralSettings.CanvasFullNames ? mOutParams[i].Name : mNickNames[mInputParams.Count + i];
			}
		}

		/// <summary>
		/// Read component parameters from GH_IO.Reader
		/// </summary>
		/// <param name="reader">GH_IReader</param>
		public virtual void Read(GH_IReader reader)
		{
			for (int i = 0; i < InputParams.Count; i++)
			{
				// Chunks are matched by index, so the order of input registration must match the
				// order used when writing.
				InputParams[i].Read(reader.FindChunk("AC_Settings_State", i));
			}
		}

		/// <summary>
		/// Write component parameters to GH_IO.Writer
		/// </summary>
		/// <param name="writer">GH_IWriter</param>
		public virtual void Write(GH_IWriter writer)
		{
			for (int i = 0; i < InputParams.Count; i++)
			{
				// Only inputs are saved; output parameters carry no stored state.
				InputParams[i].Write(writer.CreateChunk("AC_Settings_State", i));
			}
		}
		#endregion
	}
}
