// Stand-in for the Grasshopper host: a parameter that also keeps data of its own, used when nothing is wired in.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GH_IO.Serialization;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;

namespace Grasshopper.Kernel
{
	public abstract class GH_PersistentParam<T> : GH_Param<T> where T : class, IGH_Goo
	{
		protected GH_PersistentParam(IGH_InstanceDescription tag) : base(tag)
		{
		}

		protected GH_PersistentParam(string name, string nickname, string description, string category, string subcategory)
			: base(new GH_InstanceDescription(name, nickname, description, category, subcategory))
		{
		}

		public GH_Structure<T> PersistentData { get; } = new GH_Structure<T>();

		#region data
		public void SetPersistentData(params T[] values)
		{
			SetPersistentData((IEnumerable<T>)values);
		}

		public void SetPersistentData(IEnumerable<T> values)
		{
			var list = values.ToList();
			PersistentData.Clear();
			PersistentData.AppendRange(list);
			OnObjectChanged(GH_ObjectEventType.PersistentData);
		}

		public void SetPersistentData(GH_Structure<T> data)
		{
			var copy = data.Duplicate();
			PersistentData.Clear();
			PersistentData.MergeStructure(copy);
			OnObjectChanged(GH_ObjectEventType.PersistentData);
		}

		/// <summary>
		/// Marks a change of the parameter's own data as one step to undo; the stand-in keeps no undo history.
		/// </summary>
		protected void RecordPersistentDataEvent(string undoName)
		{
		}

		/// <summary>
		/// With nothing wired in, the parameter hands on its own data.
		/// </summary>
		protected override void CollectVolatileData_Custom()
		{
			m_data.Clear();
			m_data.MergeStructure(PersistentData);
		}
		#endregion

		#region prompts
		/// <summary>
		/// Asks the user for values; without a way to ask, the prompt is cancelled.
		/// </summary>
		protected virtual GH_GetterResult Prompt_Singular(ref T value)
		{
			return GH_GetterResult.cancel;
		}

		protected virtual GH_GetterResult Prompt_Plural(ref List<T> values)
		{
			return GH_GetterResult.cancel;
		}

		protected virtual bool Prompt_ManageCollection(GH_Structure<T> values)
		{
			return false;
		}
		#endregion

		#region menus
		public override bool AppendMenuItems(ToolStripDropDown menu)
		{
			// A param's own set-one/set-multiple items (with their own handlers) stand in place of the prompt items.
			var one = Menu_CustomSingleValueItem();
			if (one != null) menu.Items.Add(one);
			else Menu_AppendPromptOne(menu);
			var more = Menu_CustomMultiValueItem();
			if (more != null) menu.Items.Add(more);
			else Menu_AppendPromptMore(menu);
			Menu_AppendManageCollection(menu);
			Menu_AppendDestroyPersistent(menu);
			Menu_AppendInternaliseData(menu);
			Menu_AppendExtractParameter(menu);
			return true;
		}

		protected virtual ToolStripMenuItem Menu_CustomSingleValueItem()
		{
			return null;
		}

		protected virtual ToolStripMenuItem Menu_CustomMultiValueItem()
		{
			return null;
		}

		// The host hides its editor while a prompt is open; a param may override these to keep it.
		protected virtual void PrepareForPrompt()
		{
			Instances.DocumentEditorFadeOut();
		}

		protected virtual void RecoverFromPrompt()
		{
			Instances.DocumentEditorFadeIn();
		}

		protected virtual void Menu_AppendPromptOne(ToolStripDropDown menu)
		{
			var item = new ToolStripMenuItem("Set one " + TypeName);
			item.Click += (sender, e) =>
			{
				T value = null;
				PrepareForPrompt();
				var result = Prompt_Singular(ref value);
				RecoverFromPrompt();
				if (result == GH_GetterResult.success && value != null)
					UsePromptedData(new[] { value });
			};
			menu.Items.Add(item);
		}

		protected virtual void Menu_AppendPromptMore(ToolStripDropDown menu)
		{
			var item = new ToolStripMenuItem("Set multiple " + TypeName);
			item.Click += (sender, e) =>
			{
				var values = new List<T>();
				PrepareForPrompt();
				var result = Prompt_Plural(ref values);
				RecoverFromPrompt();
				if (result == GH_GetterResult.success && values != null)
					UsePromptedData(values);
			};
			menu.Items.Add(item);
		}

		protected virtual void Menu_AppendManageCollection(ToolStripDropDown menu)
		{
			Menu_AppendItem(menu, "Manage " + TypeName + " collection", (sender, e) =>
			{
				var values = PersistentData.Duplicate();
				if (Prompt_ManageCollection(values)) SetAndExpire(values);
			}, PersistentData.DataCount > 0);
		}

		protected virtual void Menu_AppendDestroyPersistent(ToolStripDropDown menu)
		{
			Menu_AppendItem(menu, "Clear values", (sender, e) => SetAndExpire(new GH_Structure<T>()), PersistentData.DataCount > 0);
		}

		protected virtual void Menu_AppendInternaliseData(ToolStripDropDown menu)
		{
			Menu_AppendItem(menu, "Internalise data", (sender, e) =>
			{
				var data = m_data.Duplicate();
				RemoveAllSources();
				SetAndExpire(data);
			}, SourceCount > 0);
		}

		/// <summary>
		/// Puts a floating parameter holding this one's data into the document and wires it in.
		/// </summary>
		protected virtual void Menu_AppendExtractParameter(ToolStripDropDown menu)
		{
			Menu_AppendItem(menu, "Extract parameter", (sender, e) =>
			{
				var document = OnPingDocument();
				if (document == null || !(Activator.CreateInstance(GetType()) is GH_PersistentParam<T> extracted)) return;
				extracted.SetPersistentData(PersistentData);
				document.AddObject(extracted, false);
				AddSource(extracted);
				ExpireSolution(true);
			}, PersistentData.DataCount > 0);
		}

		private void UsePromptedData(IEnumerable<T> values)
		{
			var data = new GH_Structure<T>();
			data.AppendRange(values);
			SetAndExpire(data);
		}

		private void SetAndExpire(GH_Structure<T> data)
		{
			SetPersistentData(data);
			ExpireSolution(true);
		}
		#endregion

		#region serialization
		/// <summary>
		/// Writes the parameter's own data, branch by branch, each item with its type into a chunk of its own.
		/// </summary>
		public override bool Write(GH_IWriter writer)
		{
			base.Write(writer);
			var data = writer.CreateChunk("PersistentData");
			var paths = PersistentData.Paths;
			for (int b = 0; b < paths.Count; b++)
			{
				var branch = data.CreateChunk("Branch", b);
				branch.SetString("Path", string.Join(";", paths[b].Indices));
				var items = PersistentData.get_Branch(paths[b]);
				for (int i = 0; i < items.Count; i++)
				{
					var chunk = branch.CreateChunk("Item", i);
					chunk.SetBoolean("IsNull", items[i] == null);
					if (items[i] != null) chunk.SetString("TypeName", items[i].GetType().AssemblyQualifiedName);
					items[i]?.Write(chunk);
				}
				branch.SetInt32("Count", items.Count);
			}
			data.SetInt32("Count", paths.Count);
			return true;
		}

		public override bool Read(GH_IReader reader)
		{
			base.Read(reader);
			var data = reader.FindChunk("PersistentData");
			if (data == null) return true;
			PersistentData.Clear();
			for (int b = 0; b < data.GetInt32("Count"); b++)
			{
				var branch = data.FindChunk("Branch", b);
				var text = branch.GetString("Path");
				var path = new GH_Path(text.Length == 0 ? new int[0] : text.Split(';').Select(int.Parse).ToArray());
				var items = PersistentData.EnsurePath(path);
				for (int i = 0; i < branch.GetInt32("Count"); i++)
				{
					var chunk = branch.FindChunk("Item", i);
					// An item of a type this parameter can't make by itself (any geometry) is made of the type written.
					T item = chunk.GetBoolean("IsNull") ? null : InstantiateT() ?? (T)Activator.CreateInstance(Type.GetType(chunk.GetString("TypeName"), true));
					item?.Read(chunk);
					items.Add(item);
				}
			}
			return true;
		}
		#endregion
	}
}
