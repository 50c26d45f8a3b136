/*
 * Row model for a grid of classification systems, wrapping a system-and-selection pair. The check
 * state is derived from whether a classification is set. Both setters change the pair and then
 * raise ClassificationChanged with it.
 */
using System.Linq;
using Eto.Forms;

using ArchiCAD.Base;
using ArchiCAD.Resources;

namespace ArchiCAD.Dialogs
{
	public class SystemPOCO
	{
		private readonly AC_ElemClassificationSystemWithSelection mSystem;
		private readonly Control mParent;

		public AC_ElemClassificationSystem System => mSystem.System;

		public bool SystemCheck
		{
			get => mSystem.Classification != null;
			set
			{
				// Checking picks the system's first classification; First throws
				// InvalidOperationException if the system has none.
				if (value)
				{
					mSystem.Classification = mSystem.System.Classifications.First();
				} else
				{
					mSystem.Classification = null;
				}
				OnClassificationChanged();
			}
		}

		/// <summary>
		/// A null EditionVersion yields a name followed by " - " and nothing else.
		/// </summary>
		public string SystemName => mSystem.System.Name + " - " + (mSystem.System.EditionVersion ?? "");

		public AC_ElemClassification_AC21 Classification
		{
			get => mSystem.Classification;
			set
			{
				mSystem.Classification = value;
				OnClassificationChanged();
			}
		}

		public string ClassificationName => mSystem.ClassificationName;

		public Control Parent => mParent;

		public event ClassificationChangedEventHandler ClassificationChanged;

		private void OnClassificationChanged()
		{
			if (ClassificationChanged != null)
			{
				ClassificationChanged(this, new ClassificationChangedEventArgs(this.mSystem));
			}
		}

		public SystemPOCO(AC_ElemClassificationSystemWithSelection system, Control parent)
		{
			mSystem = system;
			mParent = parent;
		}

		public SystemPOCO(SystemPOCO p)
		{
			// Shares the same wrapped pair, so changes made through either object are seen by
			// both.
			this.mSystem = p.mSystem;
		}

	}
}
