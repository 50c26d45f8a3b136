/*
 * Persistent parameter for ARCHICAD stories. It supplies an icon and Guid and drops the prompt and
 * manage-collection menu entries by overriding their builders with empty bodies.
 */
using System;

using GH_IO.Serialization;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using GH_IO.Types;
using Rhino.Display;
using ArchiCAD.Properties;
using ArchiCAD.Attributes;
using System.Drawing;
using System.Windows.Forms;
using Rhino.Geometry;
using ArchiCAD.Resources;

namespace ArchiCAD.PersistentParams
{
    public sealed class AC_StoryItem : AC_PersistentParam<Types.AC_StoryItem>
    {
		protected override Bitmap Icon				{ get { return ImageResources.Param_Story; } }
		public override Guid ComponentGuid			{ get { return new Guid("{82FBC29B-7C1C-4EBD-AC54-822C848E4433}"); } }
		/// <summary>
		/// False keeps the parameter from being drawn in icon mode.
		/// </summary>
		public override bool IconCapableUI			{ get { return false; } }

		protected override void Menu_AppendManageCollection(ToolStripDropDown menu) {}
		protected override void Menu_AppendPromptMore(ToolStripDropDown menu) {}
		protected override void Menu_AppendPromptOne(ToolStripDropDown menu) {}
		
		#region AddedToDocument
		/// <summary>
		/// Only forwards to the base AddedToDocument and adds no labelling of its own.
		/// </summary>
		void AddedToDocument(GH_Document document)
        {
            base.AddedToDocument(document);
        }

        #endregion
    }

}
