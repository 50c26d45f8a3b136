// Stand-in for the Grasshopper host: the base of everything a document holds.
using System;
using System.Drawing;
using System.Windows.Forms;
using GH_IO.Serialization;

namespace Grasshopper.Kernel
{
	public delegate void GH_ObjectChangedEventHandler(IGH_DocumentObject sender, GH_ObjectChangedEventArgs e);
	public delegate void GH_SolutionExpiredEventHandler(IGH_DocumentObject sender, GH_SolutionExpiredEventArgs e);
	public delegate void GH_DisplayExpiredEventHandler(IGH_DocumentObject sender, GH_DisplayExpiredEventArgs e);

	public class GH_ObjectChangedEventArgs : EventArgs
	{
		public GH_ObjectChangedEventArgs(IGH_DocumentObject sender, GH_ObjectEventType type)
		{
			Sender = sender;
			Type = type;
		}

		public IGH_DocumentObject Sender { get; }
		public GH_ObjectEventType Type { get; }
	}

	public class GH_SolutionExpiredEventArgs : EventArgs
	{
		public GH_SolutionExpiredEventArgs(bool recompute)
		{
			Recompute = recompute;
		}

		public bool Recompute { get; }
	}

	public class GH_DisplayExpiredEventArgs : EventArgs
	{
		public GH_DisplayExpiredEventArgs(bool redraw)
		{
			Redraw = redraw;
		}

		public bool Redraw { get; }
	}

	public interface IGH_DocumentObject : IGH_InstanceDescription, GH_ISerializable
	{
		Guid ComponentGuid { get; }
		Guid InstanceGuid { get; }
		GH_Exposure Exposure { get; }
		Bitmap Icon_24x24 { get; }
		IGH_Attributes Attributes { get; set; }
		void CreateAttributes();
		GH_Document OnPingDocument();
		void AddedToDocument(GH_Document document);
		void RemovedFromDocument(GH_Document document);
		void DocumentContextChanged(GH_Document document, GH_DocumentContext context);
		void ExpireSolution(bool recompute);
		void ExpirePreview(bool redraw);
		void OnDisplayExpired(bool redraw);
		bool AppendMenuItems(ToolStripDropDown menu);
	}

	public abstract class GH_DocumentObject : IGH_DocumentObject
	{
		protected IGH_Attributes m_attributes;
		private readonly GH_InstanceDescription mDescription;
		private Guid mInstanceGuid = Guid.NewGuid();
		private Bitmap mIconOverride;
		internal GH_Document mDocument;

		protected GH_DocumentObject(IGH_InstanceDescription tag)
		{
			mDescription = new GH_InstanceDescription(tag);
		}

		#region description
		public virtual string Name
		{
			get { return mDescription.Name; }
			set { mDescription.Name = value; }
		}

		public virtual string NickName
		{
			get { return mDescription.NickName; }
			set { mDescription.NickName = value; }
		}

		public virtual string Description
		{
			get { return mDescription.Description; }
			set { mDescription.Description = value; }
		}

		public string Category
		{
			get { return mDescription.Category; }
			set { mDescription.Category = value; }
		}

		public string SubCategory
		{
			get { return mDescription.SubCategory; }
			set { mDescription.SubCategory = value; }
		}

		public abstract Guid ComponentGuid { get; }
		public Guid InstanceGuid => mInstanceGuid;
		public virtual GH_Exposure Exposure => GH_Exposure.primary;
		#endregion

		#region icon
		protected virtual Bitmap Icon => null;
		public Bitmap Icon_24x24 => mIconOverride ?? Icon;
		public virtual bool IconCapableUI => true;

		public void SetIconOverride(Bitmap icon)
		{
			mIconOverride = icon;
		}
		#endregion

		#region attributes
		public IGH_Attributes Attributes
		{
			get { return m_attributes; }
			set { m_attributes = value; }
		}

		public abstract void CreateAttributes();
		#endregion

		#region document
		public virtual GH_Document OnPingDocument()
		{
			var top = Attributes?.GetTopLevel?.DocObject;
			if (top != null && top != this) return top.OnPingDocument();
			return mDocument;
		}

		public virtual void AddedToDocument(GH_Document document)
		{
		}

		public virtual void RemovedFromDocument(GH_Document document)
		{
		}

		public virtual void DocumentContextChanged(GH_Document document, GH_DocumentContext context)
		{
		}
		#endregion

		#region expiry and events
		public event GH_ObjectChangedEventHandler ObjectChanged;
		public event GH_SolutionExpiredEventHandler SolutionExpired;
		public event GH_DisplayExpiredEventHandler DisplayExpired;

		public virtual void ExpireSolution(bool recompute)
		{
			OnSolutionExpired(recompute);
		}

		protected void OnSolutionExpired(bool recompute)
		{
			SolutionExpired?.Invoke(this, new GH_SolutionExpiredEventArgs(recompute));
			if (recompute) OnPingDocument()?.NewSolution(false);
		}

		public virtual void ExpirePreview(bool redraw)
		{
			if (redraw) OnDisplayExpired(true);
		}

		public void OnDisplayExpired(bool redraw)
		{
			DisplayExpired?.Invoke(this, new GH_DisplayExpiredEventArgs(redraw));
		}

		public void OnObjectChanged(GH_ObjectEventType eventType)
		{
			ObjectChanged?.Invoke(this, new GH_ObjectChangedEventArgs(this, eventType));
		}
		#endregion

		#region help
		protected virtual string HtmlHelp_Source()
		{
			return "<b>" + Name + "</b><br>" + Description;
		}
		#endregion

		#region menus
		/// <summary>
		/// The body adds nothing, so the menu stays as the caller left it. In Grasshopper the
		/// default fills in the standard object menu.
		/// </summary>
		public virtual bool AppendMenuItems(ToolStripDropDown menu)
		{
			return true;
		}

		public static ToolStripMenuItem Menu_AppendItem(ToolStrip menu, string text)
		{
			return Menu_AppendItem(menu, text, null, null, true, false);
		}

		public static ToolStripMenuItem Menu_AppendItem(ToolStrip menu, string text, EventHandler click)
		{
			return Menu_AppendItem(menu, text, click, null, true, false);
		}

		public static ToolStripMenuItem Menu_AppendItem(ToolStrip menu, string text, EventHandler click, bool enabled)
		{
			return Menu_AppendItem(menu, text, click, null, enabled, false);
		}

		public static ToolStripMenuItem Menu_AppendItem(ToolStrip menu, string text, EventHandler click, bool enabled, bool @checked)
		{
			return Menu_AppendItem(menu, text, click, null, enabled, @checked);
		}

		public static ToolStripMenuItem Menu_AppendItem(ToolStrip menu, string text, EventHandler click, Image icon)
		{
			return Menu_AppendItem(menu, text, click, icon, true, false);
		}

		public static ToolStripMenuItem Menu_AppendItem(ToolStrip menu, string text, EventHandler click, Image icon, bool enabled, bool @checked)
		{
			var item = new ToolStripMenuItem(text, icon);
			if (click != null) item.Click += click;
			item.Enabled = enabled;
			item.Checked = @checked;
			menu.Items.Add(item);
			return item;
		}

		public static ToolStripSeparator Menu_AppendSeparator(ToolStrip menu)
		{
			var separator = new ToolStripSeparator();
			menu.Items.Add(separator);
			return separator;
		}
		#endregion

		#region serialization
		public virtual bool Write(GH_IWriter writer)
		{
			writer.SetGuid("InstanceGuid", InstanceGuid);
			writer.SetString("Name", Name);
			writer.SetString("NickName", NickName);
			writer.SetString("Description", Description);
			return true;
		}

		public virtual bool Read(GH_IReader reader)
		{
			if (reader.ItemExists("InstanceGuid")) mInstanceGuid = reader.GetGuid("InstanceGuid");
			if (reader.ItemExists("Name")) Name = reader.GetString("Name");
			if (reader.ItemExists("NickName")) NickName = reader.GetString("NickName");
			if (reader.ItemExists("Description")) Description = reader.GetString("Description");
			return true;
		}
		#endregion
	}
}
