/*
 * A shared settings holder keeps the Rhino model unit system, a detailed-preview flag and a flag
 * for a new attribute selector. The unit system is read from the active Rhino document when the
 * instance is created and is kept current through Rhino's DocumentPropertiesChanged event; a
 * change expires the active Grasshopper solution. PreviewModeChanged stores the preview flag and
 * raises DetailedPreviewChanged.
 */
using Rhino;
using Rhino.DocObjects.Tables;
using System;

namespace ArchiCAD
{
    public class AC_DetailedPreviewEventArgs : EventArgs
    {
        public bool DetailedPreview { get; }
        public AC_DetailedPreviewEventArgs(bool detailedPreview) : base ()
        {
            this.DetailedPreview = detailedPreview;
        }
    }

    public sealed class AC_SettingsManager
    {
        #region Singleton

        public static AC_SettingsManager Instance { get; } = new AC_SettingsManager();

        #endregion

        public delegate void AC_DetailedPreviewDelegate(object sender, AC_DetailedPreviewEventArgs args);
        public event AC_DetailedPreviewDelegate DetailedPreviewChanged;

        #region Attributes

		public bool DetailedPreview { get; private set; }
		public UnitSystem UnitSystem { get; private set; }
		public bool ShowNewAttributeSelector { get; set; }

		#endregion

		#region Constructor/Destructor

		private AC_SettingsManager ()
		{
			// Needs an active Rhino document when the instance is first created.
			UnitSystem = RhinoDoc.ActiveDoc.ModelUnitSystem;
			RhinoDoc.DocumentPropertiesChanged += RhinoDocumentSettingsChanged;
		}
		~AC_SettingsManager ()
		{
			RhinoDoc.DocumentPropertiesChanged -= RhinoDocumentSettingsChanged;
		}

		private void RhinoDocumentSettingsChanged (object sender, DocumentEventArgs args)
		{
			// Other property changes leave the unit system equal, so the solution is recomputed
			// only when units actually differ.
			if (args.Document.ModelUnitSystem == this.UnitSystem)
				return;

			UnitSystem = args.Document.ModelUnitSystem;
			AC_DocumentManager.Instance.ExpireActiveDocumentSolution (true);
		}
		#endregion

		#region Methods

		/// <summary>
		/// The event is raised on every call, even when the flag keeps its value.
		/// </summary>
		public void PreviewModeChanged (bool detailed)
		{
			DetailedPreview = detailed;
            if (DetailedPreviewChanged != null)
            {
                DetailedPreviewChanged(this, new AC_DetailedPreviewEventArgs(DetailedPreview));
            }
        }
		#endregion
	}
}
