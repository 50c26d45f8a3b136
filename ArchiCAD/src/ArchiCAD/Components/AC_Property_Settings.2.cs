/*
 * Gives the property settings component an icon and a fixed GUID. Property and classification
 * change events, adding the component to a document while connected, and data collection all feed
 * into checks. The collection step warns when no element classification is selected.
 */
using Grasshopper.Kernel;
using System;
using System.Drawing;
using System.Linq;

namespace ArchiCAD.Components
{
	public partial class AC_Property_Settings : AC_SettingsComponent
	{
		#region Public Properties

		protected override Bitmap Icon => Resources.ImageResources.Settings_Property;

		public override Guid ComponentGuid => new Guid("{800685B0-5461-4F3F-B688-02ECA28194C5}");

		#endregion Public Properties

		#region Instance handling Menu

		private void OnPropertiesChangedEvent(object sender, EventArgs args) { CheckClassificationsAndProperties(); }

		private void OnClassificationChangedEvent(object sender, EventArgs args) { CheckClassificationsAndProperties(); }

		public override void AddedToDocument(GH_Document document)
		{
			base.AddedToDocument(document);
			// The check runs only while IsConnected is true; otherwise adding the component skips
			// it.
			if (IsConnected) CheckClassificationsAndProperties();

		}

		public override void CollectData()
		{
			base.CollectData();

			// Runs after the base collection step, so the warning reflects the selections as they
			// stand at that point; an empty list produces it.
			if (mSelectedElemClassifications.Count < 1) AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, Resources.Resources.AC_PropertySettingsComponent_Warning_Add_Input);
		}
		#endregion
	}
}
