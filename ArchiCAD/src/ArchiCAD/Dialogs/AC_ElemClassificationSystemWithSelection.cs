/*
 * Pairs a classification system with the classification currently chosen in it, where a null
 * classification means none is chosen.
 */
using ArchiCAD.Base;

namespace ArchiCAD.Dialogs
{
	public class AC_ElemClassificationSystemWithSelection
	{
		private AC_ElemClassificationSystem mSystem;
		private AC_ElemClassification_AC21 mClassification;

		public AC_ElemClassificationSystem System
		{
			get => mSystem;
			set => mSystem = value;
		}

		public AC_ElemClassification_AC21 Classification
		{
			get => mClassification;
			set => mClassification = value;
		}

		public string ClassificationName
		{
			// With no classification the placeholder "(Unclassified)" is shown; the setter leaves
			// every field except Name at its default.
			get => mClassification?.Name ?? "(Unclassified)";
			// The setter builds a new classification with the given name and stores it as the
			// selected classification.
			set
			{
				var newClassification = new AC_ElemClassification_AC21();
				newClassification.Name = value;
				mClassification = newClassification;
			}
		}

		public AC_ElemClassificationSystemWithSelection(AC_ElemClassificationSystem system, AC_ElemClassification_AC21 classification)
		{
			mSystem = system;
			mClassification = classification;
		}
	}
}
