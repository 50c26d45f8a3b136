/*
 * Supplies a generic attribute parameter with one stored attribute, appends it to the output
 * during collection, and saves or restores it around the base parameter state. Collection, preview
 * text, preview icon and serialization all read the same field. Read rebuilds the attribute before
 * the base reads, and Write emits it before the base writes, so both stay in the same stream
 * order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ArchiCAD.Base;
using ArchiCAD.Commands;
using ArchiCAD.Components;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using GH_IO.Serialization;
using Grasshopper.Documentation;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

namespace ArchiCAD.Params
{
	public abstract partial class AC_Attr<T> : AC_Param<T>, IAC_Param_Attr where T : class, IAC_Attr
	{
		public T AcAttribute
		{
			get { return mAcAttribute; }
			set { mAcAttribute = value; }
		}

		public string InvalidErrorMessage
		{
			get { return mInvalidErrorMessage; }
			set { mInvalidErrorMessage = value; }
		}

		protected override void CollectVolatileData_Custom()
		{
			// When disconnected or unset, nothing is appended and the parameter yields no data.
			if (this.IsConnected && mAcAttribute != null)
			{
				if (!mAcAttribute.IsAcValid)
				{
					// An invalid attribute is still appended. While a modal window is open, it is
					// reported as a warning rather than an error.
					if (this.HasACModalWindow)
						this.AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, this.InvalidErrorMessage);
					else
						this.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, this.InvalidErrorMessage);

					this.OnDisplayExpired(true);
				}
				m_data.Append(mAcAttribute);
			}
		}

		public Bitmap CreatePreviewIcon()
		{
			return mAcAttribute?.PreviewIcon;
		}

		public string CreatePreviewText()
		{
			return mAcAttribute?.PreviewText;
		}

		public override bool Read(GH_IReader reader)
		{
			try
			{
				this.mAcAttribute = InstantiateT();
				this.mAcAttribute.Read(reader);

				// An attribute that reads back invalid is dropped, so later collection appends
				// nothing.
				if (!this.mAcAttribute.IsValid) this.mAcAttribute = null;
			}
			catch (Exception e)
			{
				this.mAcAttribute = null;
				// A NullReferenceException leaves the attribute null and reading goes on. Any
				// other exception is rethrown with the field already cleared.
				if (e.GetType() != typeof(NullReferenceException))
					throw;
			}
			return base.Read(reader);
		}

		public override bool Write(GH_IWriter writer)
		{
			if (mAcAttribute != null) mAcAttribute.Write(writer);
			return base.Write(writer);
		}
	}
}
