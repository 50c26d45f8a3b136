/*
 * Modal form wrapping a hierarchical attribute tree that closes with Ok as soon as the user picks
 * a non-null attribute. Selected reads the tree's current selection, so it is valid after closing.
 */
using System;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Environment;
using ArchiCAD.ModelVisualization;
using ArchiCAD.ModelVisualization.Attributes;
using Eto.Drawing;
using Eto.Forms;

namespace ArchiCAD.UI
{
	internal class AttributePicker<TAttribute> : ModalForm where TAttribute : IAttribute
	{
		private HierarchicalAttributeControl<TAttribute> AttributeTree { get; }

		public TAttribute Selected => AttributeTree.Selected;

		public AttributePicker(IPickerDescriptor<TAttribute> descriptor, IAttributeProvider attributeProvider, TAttribute selected)
		{
			AttributeTree = new HierarchicalAttributeControl<TAttribute>(descriptor, attributeProvider, selected);

			InitializeComponent();
		}

		private void OnAttributeSelectionChanged(object sender, SelectionChangedEventArgs<TAttribute> e)
		{
			// A cleared selection keeps the form open.
			if (e.Attribute == null)
				return;

			//user selection doesn't apply to initialize, otherwise its easy to accidentially push OK
			if (!e.UserSelection)
				return;

			Close(ModalResult.Ok);
		}

		private void InitializeComponent()
		{
			AttributeTree.SelectionChanged += OnAttributeSelectionChanged;

			Content = AttributeTree;
			Size = new Size(362, 564);

			ID = "AttributeSelector";
		}
	}
}
