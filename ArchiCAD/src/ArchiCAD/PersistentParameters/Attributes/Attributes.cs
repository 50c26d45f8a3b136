/*
 * Provides Grasshopper persistent parameters whose stored values are references to ARCHICAD
 * project attributes: building materials, composites, fill patterns, layers, line types, materials
 * and profiles. The abstract generic base listens to the project's attribute created, modified and
 * deleted events. When an event names the Id of a stored reference, it expires the solution, and
 * on deletion it first drops the matching references. Its context menu replaces the standard
 * prompts with a single item. That item asks the subclass for a picker descriptor, shows an
 * attribute picker, and stores the chosen attribute as the only value. Each sealed subclass
 * supplies its icon, component id, resource texts, picker descriptor and help page.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Grasshopper.GUI;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Attributes;
using Grasshopper.Kernel.Data;
using ArchiCAD.Model;
using ArchiCAD.Model.Attributes;
using ArchiCAD.ModelVisualization.Attributes;
using ArchiCAD.Parameters.Attributes;
using ArchiCAD.PersistentParams;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using ArchiCAD.UI;
using ArchiCAD.Environment;

namespace ArchiCAD.PersistentParameters.Attributes
{
	/// <summary>
	/// Parameter holding references to building material attributes; all event handling and menu
	/// behaviour comes from GeneralAttributeParameter&lt;T&gt;.
	/// </summary>
	public sealed class BuildingMaterial : GeneralAttributeParameter<Model.Attributes.BuildingMaterial>
	{
		protected override Bitmap Icon => ImageResources.Param_BuildingMat;
		public override Guid ComponentGuid => new Guid("{8A4058B5-F3C7-4E26-B563-B8C6CFFDB2D9}");

		public BuildingMaterial()
			: base(Resources.Resources.AC_BuildingMat_Type_Description,
				Resources.Resources.AC_BuildingMaterial_PersistentParam_Nickname,
				Resources.Resources.AC_BuildingMaterial_PersistentParam_Description,
				Resources.Resources.AC_ARCHICAD,
				Resources.Resources.AC_Parameters)
		{ }

		/// <summary>
		/// The descriptor is built synchronously and wrapped in an already completed task. It is
		/// given the provider's ActiveModelPens, as the Composite descriptor is.
		/// </summary>
		protected override Task<IPickerDescriptor<Model.Attributes.BuildingMaterial>> CreatePickerDescriptor()
		{
			return Task.FromResult<IPickerDescriptor<Model.Attributes.BuildingMaterial>>(
				new BuildingMaterialPickerDescriptor(AttributeProvider.ActiveModelPens));
		}

		/// <summary>
		/// The help page is built from a resource title and description followed by three resource
		/// remarks, added in this order; every subclass in this file follows the same pattern.
		/// </summary>
		protected override string HtmlHelp_Source()
		{
			GH_HtmlFormatter formatter = new GH_HtmlFormatter(this)
			{
				Title = Resources.Resources.AC_BuildingMaterial_PersistentParam_Html_Title,
				Description = Resources.Resources.AC_BuildingMaterial_PersistentParam_Html_Description
			};
			formatter.AddRemark(Resources.Resources.AC_BuildingMaterial_PersistentParam_Html_Remark1);
			formatter.AddRemark(Resources.Resources.AC_BuildingMaterial_PersistentParam_Html_Remark2);
			formatter.AddRemark(Resources.Resources.AC_BuildingMaterial_PersistentParam_Html_Remark3);
			return formatter.HtmlFormat();
		}
	}

	/// <summary>
	/// Parameter holding references to composite attributes, with the same structure as
	/// BuildingMaterial.
	/// </summary>
	public sealed class Composite : GeneralAttributeParameter<Model.Attributes.Composite>
	{
		protected override Bitmap Icon => ImageResources.Param_Composite;
		public override Guid ComponentGuid => new Guid("{88116956-A450-4A05-B22E-CEB58B02A7E3}");

		public Composite()
			: base(Resources.Resources.AC_Composite_PersistentParam_Name, Resources.Resources.AC_Composite_Param_Nickname,
				Resources.Resources.AC_Composite_PersistentParam_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters)
		{ }

		protected override Task<IPickerDescriptor<Model.Attributes.Composite>> CreatePickerDescriptor()
		{
			return Task.FromResult<IPickerDescriptor<Model.Attributes.Composite>>(new CompositePickerDescriptor(AttributeProvider.ActiveModelPens));
		}

		protected override string HtmlHelp_Source()
		{
			GH_HtmlFormatter formatter = new GH_HtmlFormatter(this)
			{
				Title = Resources.Resources.AC_Composite_PersistentParam_Html_Title,
				Description = Resources.Resources.AC_Composite_PersistentParam_Html_Description
			};
			formatter.AddRemark(Resources.Resources.AC_Composite_PersistentParam_Html_Remark1);
			formatter.AddRemark(Resources.Resources.AC_Composite_PersistentParam_Html_Remark2);
			formatter.AddRemark(Resources.Resources.AC_Composite_PersistentParam_Html_Remark3);
			return formatter.HtmlFormat();
		}
	}

	/// <summary>
	/// Parameter holding references to fill pattern attributes.
	/// </summary>
	public sealed class FillPattern : GeneralAttributeParameter<Model.Attributes.FillPattern>
	{
		protected override Bitmap Icon => ImageResources.Param_FillPattern;
		public override Guid ComponentGuid => new Guid("{994490C7-26AE-4275-9116-7DBA1814AA79}");

		public FillPattern()
			: base(Resources.Resources.AC_FillPattern_PersistentParam_Name, Resources.Resources.AC_FillPattern_PersistentParam_Nickname,
				Resources.Resources.AC_FillPattern_PersistentParam_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters)
		{ }

		protected override Task<IPickerDescriptor<Model.Attributes.FillPattern>> CreatePickerDescriptor()
		{
			// Unlike the building material and composite descriptors, this descriptor is
			// constructed without arguments.
			return Task.FromResult<IPickerDescriptor<Model.Attributes.FillPattern>>(new FillPatternPickerDescriptor());
		}

		protected override string HtmlHelp_Source()
		{
			GH_HtmlFormatter formatter = new GH_HtmlFormatter(this)
			{
				Title = Resources.Resources.AC_FillPattern_PersistentParam_Html_Title,
				Description = Resources.Resources.AC_FillPattern_PersistentParam_Html_Description
			};
			formatter.AddRemark(Resources.Resources.AC_FillPattern_PersistentParam_Html_Remark1);
			formatter.AddRemark(Resources.Resources.AC_FillPattern_PersistentParam_Html_Remark2);
			formatter.AddRemark(Resources.Resources.AC_FillPattern_PersistentParam_Html_Remark3);
			return formatter.HtmlFormat();
		}
	}

	/// <summary>
	/// The base for every attribute parameter here: T is the attribute model type, and each stored
	/// item is a Ref&lt;T&gt; wrapping one attribute. Subclasses only fill in presentation and the
	/// picker descriptor.
	/// </summary>
	public abstract class GeneralAttributeParameter<T> : AC_PersistentParam<Ref<T>>
		where T : class, IAttribute
	{
		#region Fields

		/// <summary>
		/// Initialised once from the current Environment.Project when the instance is created and
		/// never re-read afterwards. It is passed to the picker and, for profiles, to the image
		/// provider.
		/// </summary>
		protected IAttributeProvider AttributeProvider { get; } = Environment.Environment.Project.AttributeProvider;

		#endregion

		#region Constructors

		protected GeneralAttributeParameter(string name, string nickname, string description, string category, string subcategory)
			: base(name, nickname, description, category, subcategory)
		{
			// These subscriptions make the project keep this parameter reachable; they are removed
			// when the parameter is removed from its document and restored when it is added again.
			Environment.Environment.Project.AttributeCreated += OnAttributeCreated;
			Environment.Environment.Project.AttributeModified += OnAttributeModified;
			Environment.Environment.Project.AttributeDeleted += OnAttributeDeleted;
		}

		~GeneralAttributeParameter()
		{
			Environment.Environment.Project.AttributeCreated -= OnAttributeCreated;
			Environment.Environment.Project.AttributeModified -= OnAttributeModified;
			Environment.Environment.Project.AttributeDeleted -= OnAttributeDeleted;
		}

		/// <summary>
		/// Handlers are detached before being attached again so each event ends up with exactly one
		/// subscription. Otherwise the constructor's subscription plus this one would fire every
		/// handler twice. Removing a handler that is not attached is a no-op for C# events.
		/// </summary>
		public override void AddedToDocument(GH_Document document)
		{
			base.AddedToDocument(document);
			Environment.Environment.Project.AttributeCreated -= OnAttributeCreated;
			Environment.Environment.Project.AttributeModified -= OnAttributeModified;
			Environment.Environment.Project.AttributeDeleted -= OnAttributeDeleted;
			Environment.Environment.Project.AttributeCreated += OnAttributeCreated;
			Environment.Environment.Project.AttributeModified += OnAttributeModified;
			Environment.Environment.Project.AttributeDeleted += OnAttributeDeleted;
		}

		/// <summary>
		/// Handlers are detached before the base call so no attribute event reaches a parameter
		/// that is leaving its document.
		/// </summary>
		public override void RemovedFromDocument(GH_Document document)
		{
			Environment.Environment.Project.AttributeCreated -= OnAttributeCreated;
			Environment.Environment.Project.AttributeModified -= OnAttributeModified;
			Environment.Environment.Project.AttributeDeleted -= OnAttributeDeleted;
			base.RemovedFromDocument(document);
		}

		#endregion

		#region Methods

		/// <summary>
		/// Reacts only if at least one stored reference passes IsPersistentDataValid and its Id is
		/// in args.AttributeIds. The validity check runs first, so data.Value.Id is read only for
		/// entries it accepts. The expiry goes through AC_Utility.Invoke rather than being called
		/// directly.
		/// </summary>
		private void OnAttributeModified(object sender, AttributeEventArgs args)
		{
			bool found = PersistentData.Any(data => IsPersistentDataValid(data) && args.AttributeIds.Contains(data.Value.Id));
			if (found)
				AC_Utility.Invoke(new Action(() => ExpireSolution(true)));
		}

		/// <summary>
		/// Uses the same matching rule as OnAttributeModified, so creating an attribute whose Id is
		/// already stored refreshes the solution.
		/// </summary>
		private void OnAttributeCreated(object sender, AttributeEventArgs args)
		{
			bool found = PersistentData.Any(data => IsPersistentDataValid(data) && args.AttributeIds.Contains(data.Value.Id));
			if (found)
				AC_Utility.Invoke(new Action(() => ExpireSolution(true)));
		}

		/// <summary>
		/// Deleted attributes are removed from the stored data as well as triggering a refresh, so
		/// no reference to a deleted Id stays behind.
		/// </summary>
		private void OnAttributeDeleted(object sender, AttributeEventArgs args)
		{
			// The matches are copied into a list so that the removals below do not run while this
			// query is still enumerating PersistentData.
			var found = PersistentData.Where(data => IsPersistentDataValid(data) && args.AttributeIds.Contains(data.Value.Id)).ToList();

			// If no stored reference matches, nothing changes and the solution is not expired.
			if (!found.Any())
				return;

			foreach (var foundData in found)
				PersistentData.RemoveData(foundData);

			// When the removals leave no items, Clear resets the whole structure instead of
			// leaving empty branches behind.
			if (PersistentData.IsEmpty)
				PersistentData.Clear();
			// Expiry happens after every deletion that matched, whether or not items remain.
			AC_Utility.Invoke(new Action(() => ExpireSolution(true)));
		}

		/// <summary>
		/// Runs from the custom menu item. The descriptor is awaited first because the profile
		/// descriptor is built asynchronously, and the picker opens with no preselection because
		/// default(T) is null for a class. On Ok, all previous data is replaced by one Ref around
		/// the selection; any other result leaves the data untouched.
		/// </summary>
		private async void OnClick(object sender, EventArgs eventArgs)
		{
			var descriptor = await CreatePickerDescriptor();
			var selector = new AttributePicker<T>(descriptor, AttributeProvider, default(T));
			if (await selector.ShowAsync() == ModalResult.Ok)
			{
				PersistentData.Clear();
				PersistentData.Append(new Ref<T>(selector.Selected));
				ExpireSolution(true);
			}
		}

		/// <summary>
		/// These three empty overrides remove Grasshopper's standard collection and prompt items
		/// from the menu. Menu_CustomSingleValueItem is then the only menu route for setting a
		/// value.
		/// </summary>
		protected override void Menu_AppendManageCollection(ToolStripDropDown menu) { }
		protected override void Menu_AppendPromptMore(ToolStripDropDown menu) { }
		protected override void Menu_AppendPromptOne(ToolStripDropDown menu) { }

		protected override ToolStripMenuItem Menu_CustomSingleValueItem()
		{
			// The label is the resource text followed by the TypeName of the instance returned by
			// InstantiateT, and clicking the item runs OnClick.
			return new ToolStripMenuItem($"{Resources.Resources.AC_AttributePersistentParam_Menu_CustomSingleValueItem_Set_one_}{InstantiateT().TypeName}", null, OnClick);
		}

		/// <summary>
		/// May complete at once through Task.FromResult, or actually await work, as Profile does;
		/// OnClick handles both cases the same way.
		/// </summary>
		protected abstract Task<IPickerDescriptor<T>> CreatePickerDescriptor();

		#endregion

		#region Properties

		protected override Bitmap Icon => null;
		public override Guid ComponentGuid => new Guid("{8A4058B5-F3C7-4E26-B563-B8C6CFFDB2D9}");
		/// <summary>
		/// The subclasses in this file override Icon and ComponentGuid but not Exposure or
		/// IconCapableUI, so they inherit these two values.
		/// </summary>
		public override GH_Exposure Exposure => GH_Exposure.hidden;
		public override bool IconCapableUI { get { return false; } }

		#endregion
	}

	/// <summary>
	/// Parameter holding references to layer attributes; its descriptor takes no arguments.
	/// </summary>
	public sealed class Layer : GeneralAttributeParameter<Model.Attributes.Layer>
	{
		protected override Bitmap Icon => ImageResources.Param_Layer;
		public override Guid ComponentGuid => new Guid("{65B2AC02-DB7B-4622-9EF6-C0FDC3D59AD8}");

		public Layer()
			: base(Resources.Resources.AC_Layer_PersistentParam_Name, Resources.Resources.AC_Layer_PersistentParam_Nickname,
				Resources.Resources.AC_Layer_PersistentParam_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters)
		{ }

		protected override Task<IPickerDescriptor<Model.Attributes.Layer>> CreatePickerDescriptor()
		{
			return Task.FromResult<IPickerDescriptor<Model.Attributes.Layer>>(new LayerPickerDescriptor());
		}

		protected override string HtmlHelp_Source()
		{
			GH_HtmlFormatter formatter = new GH_HtmlFormatter(this)
			{
				Title = Resources.Resources.AC_Layer_PersistentParam_Html_Title,
				Description = Resources.Resources.AC_Layer_PersistentParam_Html_Description
			};
			formatter.AddRemark(Resources.Resources.AC_Layer_PersistentParam_Html_Remark1);
			formatter.AddRemark(Resources.Resources.AC_Layer_PersistentParam_Html_Remark2);
			formatter.AddRemark(Resources.Resources.AC_Layer_PersistentParam_Html_Remark3);
			return formatter.HtmlFormat();
		}
	}

	/// <summary>
	/// Parameter holding references to line type attributes; its descriptor takes no arguments.
	/// </summary>
	public sealed class LineType : GeneralAttributeParameter<Model.Attributes.LineType>
	{
		protected override Bitmap Icon => ImageResources.Param_LineType;
		public override Guid ComponentGuid => new Guid("{D78C5F8A-47CF-40EA-842B-7BB85E250409}");

		public LineType()
			: base(Resources.Resources.AC_LineType_PersistentParam_Name, Resources.Resources.AC_LineType_PersistentParam_Nickname,
				Resources.Resources.AC_LineType_PersistentParam_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters)
		{ }

		protected override Task<IPickerDescriptor<Model.Attributes.LineType>> CreatePickerDescriptor()
		{
			return Task.FromResult<IPickerDescriptor<Model.Attributes.LineType>>(new LineTypePickerDescriptor());
		}

		protected override string HtmlHelp_Source()
		{
			GH_HtmlFormatter formatter = new GH_HtmlFormatter(this)
			{
				Title = Resources.Resources.AC_LineType_PersistentParam_Html_Title,
				Description = Resources.Resources.AC_LineType_PersistentParam_Html_Description
			};
			formatter.AddRemark(Resources.Resources.AC_LineType_PersistentParam_Html_Remark1);
			formatter.AddRemark(Resources.Resources.AC_LineType_PersistentParam_Html_Remark2);
			formatter.AddRemark(Resources.Resources.AC_LineType_PersistentParam_Html_Remark3);
			return formatter.HtmlFormat();
		}
	}

	/// <summary>
	/// Parameter holding references to material attributes; its icon comes from the surface image
	/// resource.
	/// </summary>
	public sealed class Material : GeneralAttributeParameter<Model.Attributes.Material>
	{
		protected override Bitmap Icon => ImageResources.Param_Surface;
		public override Guid ComponentGuid => new Guid("{FEF146E5-2BEF-4285-AF32-7A880F703E92}");

		public Material()
			: base(Resources.Resources.AC_Material_PersistentParam_Name, Resources.Resources.AC_Material_PersistentParam_Nickname,
				Resources.Resources.AC_Material_PersistentParam_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters)
		{ }

		protected override Task<IPickerDescriptor<Model.Attributes.Material>> CreatePickerDescriptor()
		{
			return Task.FromResult<IPickerDescriptor<Model.Attributes.Material>>(new MaterialPickerDescriptor());
		}

		protected override string HtmlHelp_Source()
		{
			GH_HtmlFormatter formatter = new GH_HtmlFormatter(this)
			{
				Title = Resources.Resources.AC_Material_PersistentParam_Html_Title,
				Description = Resources.Resources.AC_Material_PersistentParam_Html_Description
			};
			formatter.AddRemark(Resources.Resources.AC_Material_PersistentParam_Html_Remark1);
			formatter.AddRemark(Resources.Resources.AC_Material_PersistentParam_Html_Remark2);
			formatter.AddRemark(Resources.Resources.AC_Material_PersistentParam_Html_Remark3);
			return formatter.HtmlFormat();
		}
	}

	/// <summary>
	/// Parameter holding references to profile attributes. It is the only one here whose picker
	/// descriptor needs asynchronous setup.
	/// </summary>
	public sealed class Profile : GeneralAttributeParameter<Model.Attributes.Profile>
	{
		protected override Bitmap Icon => ImageResources.Param_Profile4;
		public override Guid ComponentGuid => new Guid("{4E22099C-E3F4-4EBD-A8E5-576E5676EA0E}");

		public Profile()
			: base(Resources.Resources.AC_Profile_PersistentParam_Name, Resources.Resources.AC_Profile_PersistentParam_Nickname,
				Resources.Resources.AC_Profile_PersistentParam_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters)
		{ }

		/// <summary>
		/// The image provider is created from AttributeProvider and awaited before the descriptor
		/// exists, so the picker opens only after that provider is ready.
		/// </summary>
		protected override async Task<IPickerDescriptor<Model.Attributes.Profile>> CreatePickerDescriptor()
		{
			return new ProfilePickerDescriptor(await ProfilePickerDescriptor.ProfileImageProvider.CreateProfileImageProvider(AttributeProvider));
		}

		protected override string HtmlHelp_Source()
		{
			GH_HtmlFormatter formatter = new GH_HtmlFormatter(this)
			{
				Title = Resources.Resources.AC_Profile_PersistentParam_Html_Title,
				Description = Resources.Resources.AC_Profile_PersistentParam_Html_Description
			};
			formatter.AddRemark(Resources.Resources.AC_Profile_PersistentParam_Html_Remark1);
			formatter.AddRemark(Resources.Resources.AC_Profile_PersistentParam_Html_Remark2);
			formatter.AddRemark(Resources.Resources.AC_Profile_PersistentParam_Html_Remark3);
			return formatter.HtmlFormat();
		}
	}
}
