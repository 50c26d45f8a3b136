// Stand-in for the Grasshopper host's object attributes: an object's box on the canvas, laid out plainly and drawn as nothing.
using System.Drawing;
using GH_IO.Serialization;
using Grasshopper.Kernel;

namespace Grasshopper.GUI.Canvas
{
	public interface IGH_ResponsiveObject
	{
	}

	public interface IGH_TooltipAwareObject
	{
	}

	public abstract class GH_Attributes<T> : IGH_Attributes, IGH_ResponsiveObject, IGH_TooltipAwareObject, GH_ISerializable where T : IGH_DocumentObject
	{
		protected GH_Attributes(T owner)
		{
			Owner = owner;
		}

		public T Owner { get; }
		public IGH_DocumentObject DocObject => Owner;
		public IGH_Attributes Parent { get; set; }
		public IGH_Attributes GetTopLevel => Parent == null ? this : Parent.GetTopLevel;
		public bool IsTopLevel => Parent == null;
		public virtual PointF Pivot { get; set; }
		public virtual RectangleF Bounds { get; set; }
		public virtual bool Selected { get; set; }
		public virtual bool HasInputGrip => true;
		public virtual bool HasOutputGrip => true;
		public virtual PointF OutputGrip => new PointF(Bounds.Right, Bounds.Top + Bounds.Height / 2f);
		public virtual bool TooltipEnabled => true;

		public void PerformLayout()
		{
			Layout();
		}

		protected virtual void Layout()
		{
			Bounds = new RectangleF(Pivot, new SizeF(GH_FontServer.StringWidth(Owner.NickName, GH_FontServer.Standard) + 10, 22));
		}

		protected virtual void Render(GH_Canvas canvas, Graphics graphics, GH_CanvasChannel channel)
		{
		}

		public virtual bool Write(GH_IWriter writer)
		{
			writer.SetDouble("PivotX", Pivot.X);
			writer.SetDouble("PivotY", Pivot.Y);
			return true;
		}

		public virtual bool Read(GH_IReader reader)
		{
			Pivot = new PointF((float)reader.GetDouble("PivotX"), (float)reader.GetDouble("PivotY"));
			return true;
		}

		public virtual GH_ObjectResponse RespondToMouseDown(GH_Canvas sender, GH_CanvasMouseEvent e)
		{
			return GH_ObjectResponse.Ignore;
		}

		public virtual GH_ObjectResponse RespondToMouseUp(GH_Canvas sender, GH_CanvasMouseEvent e)
		{
			return GH_ObjectResponse.Ignore;
		}

		public virtual GH_ObjectResponse RespondToMouseMove(GH_Canvas sender, GH_CanvasMouseEvent e)
		{
			return GH_ObjectResponse.Ignore;
		}

		public virtual GH_ObjectResponse RespondToMouseDoubleClick(GH_Canvas sender, GH_CanvasMouseEvent e)
		{
			return GH_ObjectResponse.Ignore;
		}
	}
}
