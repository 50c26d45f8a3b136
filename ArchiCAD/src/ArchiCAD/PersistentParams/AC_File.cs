/*
 * Grasshopper parameter that stores file paths as GH_String values chosen through the Windows
 * OpenFileDialog. The owner sets Filter before prompting, and both prompts pass it to the dialog
 * and require the chosen file to exist. Each prompt records an undo event, replaces all persistent
 * data with the selection and expires the solution. Prompt_Singular stores one path and
 * Prompt_Plural stores every selected path. Cancelling either dialog returns cancel and leaves the
 * data untouched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ArchiCAD.Resources;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

using Res = ArchiCAD.Resources.Resources;
using ImageRes = ArchiCAD.Resources.ImageResources;

namespace ArchiCAD.PersistentParams
{

    /**  
     * Parameter employing AC files as data types.
     */



    /// <summary>
    /// Grasshopper parameter to hold string data with file paths
    /// </summary>
    public sealed class AC_File : AC_PersistentParam<GH_String>
    {
        #region Private Properties

        /// <summary>
        /// This is the dialog filter string. It stays null until Filter is assigned and is read
        /// each time a prompt opens, so a later change applies to the next dialog.
        /// </summary>
        private string mFilters = null;

        #endregion

        #region Protected Properties

        protected override System.Drawing.Bitmap Icon => null;

        #endregion

        #region Public Properties

        public override string TypeName => Res.AC_File_PersistentParam_Name;

        public override Guid ComponentGuid => new Guid("{42AA6007-D333-448D-90F6-32B699B033C4}");
        public override GH_Exposure Exposure => GH_Exposure.hidden;
        
        public override bool IconCapableUI => false;

        /// <summary>
        /// The value must use the OpenFileDialog "description|pattern" form, because the dialog
        /// throws ArgumentException when a non-empty Filter is malformed.
        /// </summary>
        public string Filter { get => mFilters; set => mFilters = value; }

        /// <summary>
        /// These are ready-made filter strings from resources that callers can assign to Filter.
        /// </summary>
        public static string FilterAll => Res.AC_Font_PersistentParam_Filter_All;

        public static string FilterAC => Res.AC_Font_PersistentParam_Filter_ArchiCAD;
        #endregion

        #region Constructor

        /// <summary>
        /// The parameterless constructor passes an empty instance description. The five-argument
        /// overload fills in name, nickname, description, category and subcategory.
        /// </summary>
        public AC_File() : base(new GH_InstanceDescription())
        {
                    }

        public AC_File(string name, string nickname, string description, string category, string subcategory)
            : base(name, nickname, description, category, subcategory)
        {
        }

        ~AC_File()
        {
            
        }

        #endregion

        #region Protected Methods

        protected override string HtmlHelp_Source()
        {
            GH_HtmlFormatter htmlFormatter = new GH_HtmlFormatter(this)
            {
                Title = Res.AC_Font_PersistentParam_Html_Title,
                Description = Res.AC_Font_PersistentParam_Html_Description
            };

            htmlFormatter.AddRemark(
                Res.AC_Text_PersistentParam_Html_Remark1,
                GH_HtmlFormatterPalette.None,
                GH_HtmlFormatterPalette.InvalidFatal);

            htmlFormatter.AddRemark(
                Res.AC_Text_PersistentParam_Html_Remark2,
                GH_HtmlFormatterPalette.None,
                GH_HtmlFormatterPalette.InvalidFatal);

            return htmlFormatter.HtmlFormat();
        }

        /// <summary>
        /// Nothing is done before or after a prompt; each Prompt method creates and shows its own
        /// dialog.
        /// </summary>
        protected override void PrepareForPrompt()
        {
        }

        protected override void RecoverFromPrompt()
        {
        }

        protected override GH_GetterResult Prompt_Singular(ref GH_String value)
        {
            // Ask for Location of File - Single Value

            OpenFileDialog loSelectFileDialog = new OpenFileDialog();
            loSelectFileDialog.Multiselect = false;
            loSelectFileDialog.Filter = mFilters;
            loSelectFileDialog.Title = Res.AC_File_PersistentParam_Dialog_One;
            // CheckFileExists makes the dialog reject typed names of files that do not exist, so
            // only paths that existed at selection time reach PersistentData.
            loSelectFileDialog.CheckFileExists = true;

            if (loSelectFileDialog.ShowDialog() != DialogResult.OK)
                return GH_GetterResult.cancel;

            // The undo record is taken before Clear, so undo restores the previous paths rather
            // than an empty parameter.
            RecordPersistentDataEvent(Res.AC_File_PersistentParam_Dialog_One);
            PersistentData.Clear();

            // The path is written straight into PersistentData, and the ref argument is left as
            // passed in.
            PersistentData.Append(new GH_String(loSelectFileDialog.FileName));
            // The change event is raised first, then the recompute, so both the canvas and
            // downstream components see the new path.
            OnObjectChanged(GH_ObjectEventType.PersistentData);
            ExpireSolution(true);
            return GH_GetterResult.success;
        }

        protected override GH_GetterResult Prompt_Plural(ref List<GH_String> values)
        {
            // Ask for Location of File - Multiple Value

            OpenFileDialog loSelectFileDialog = new OpenFileDialog();
            loSelectFileDialog.Multiselect = true;
            loSelectFileDialog.Filter = mFilters;
            loSelectFileDialog.Title = Res.AC_File_PersistentParam_Dialog_More;
            loSelectFileDialog.CheckFileExists = true;

            if (loSelectFileDialog.ShowDialog() != DialogResult.OK)
                return GH_GetterResult.cancel;

            // This follows the same undo-then-replace order as the single prompt, using the
            // multi-select dialog title as the undo label.
            RecordPersistentDataEvent(Res.AC_File_PersistentParam_Dialog_More);
            PersistentData.Clear();

            // One GH_String is appended per selected file, in the order FileNames lists them;
            // picking three files yields three items.
            PersistentData.AppendRange(
                loSelectFileDialog.FileNames.Select(fName => new GH_String(fName)));

            OnObjectChanged(GH_ObjectEventType.PersistentData);
            ExpireSolution(true);
            return GH_GetterResult.success;
        }

        #endregion
    }

}
