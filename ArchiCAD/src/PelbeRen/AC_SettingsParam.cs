using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using PelbeRen.Resources;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;

namespace PelbeRen
{
	/// <summary>
	/// Base for the hidden settings parameters: it never prompts for values and has no default
	/// instance of its own.
	/// </summary>
	public abstract class AC_SettingsParam<T> : GH_PersistentParam<T> where T : class, IGH_Goo
	{
		/// <summary>
		/// Instantiate a new instance of the AC_SettingsParam<T> class
		/// Subclasses call an explicit constructor of this class.
		/// This constructor initializes the
		/// Instance description with the given arguments.
		/// Typically subclasses will forward their constructor arguments
		/// to this constructor.
		/// </summary>
		/// <param name="name">
		/// Name of the Settings this class represents.
		/// </param>
		/// <param name="nickname">
		/// Nickname of the Settings this class represents.
		/// </param>
		/// <param name="description">
		/// Description of the Settings this class represents.
		/// </param>
		/// <param name="category">
		/// The category to represents this Settings within the Libra Tab.
		/// </param>
		/// <param name="subcategory">
		/// The sub category to represents this within the category tab.
		/// </param>
		protected AC_SettingsParam(string name, string nickname, string description, string category, string subcategory) :
			base(new GH_InstanceDescription(name, nickname, description, category, subcategory))
		{
		}

		#region Properties
		protected override Bitmap Icon => Resources.Resources.Settings_Param_General;

		public override GH_Exposure Exposure => GH_Exposure.hidden;

		/// <summary>
		/// An empty Guid marks this base as unregistered; each concrete parameter must override it
		/// with its own fixed Guid.
		/// </summary>
		public override Guid ComponentGuid => Guid.Empty;


		/// <summary>
		/// The prompt reports success without changing the value, so the parameter never asks the
		/// user for input.
		/// </summary>
		protected override GH_GetterResult Prompt_Singular(ref T value)
		{
			return GH_GetterResult.success;
		}
		protected override GH_GetterResult Prompt_Plural(ref List<T> values)
		{
			return GH_GetterResult.success;
		}
		protected override T InstantiateT()
		{
			// Default is null for a reference type, so subclasses that need a working instance
			// must override this.
			return default(T);
		}
		protected override T PreferredCast(object data)
		{
			// Returning null means no preferred cast takes place here.
			return default(T);
		}
		#endregion
		#region Methods
		/// <summary>
		/// Method called when user right-clicks on this param
		/// and chooses Promt_One
		/// </summary>
		/// <param name="menu"></param>
		protected override void Menu_AppendPromptOne(ToolStripDropDown menu)
		{
		}

		/// <summary>
		/// Method called when user right-clicks on this param
		/// and chooses Promt_More
		/// </summary>
		/// <param name="menu"></param>
		protected override void Menu_AppendPromptMore(ToolStripDropDown menu)
		{
		}

		/// <summary>
		/// Method called when user right-clicks on this param
		/// and chooses Manage Libra Data
		/// </summary>
		/// <param name="menu"></param>
		protected override void Menu_AppendManageCollection(ToolStripDropDown menu)
		{
		}
		#endregion
	}
}
