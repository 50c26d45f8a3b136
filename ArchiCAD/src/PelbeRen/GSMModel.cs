/*
 * Assembles a GSM script for a Grasshopper document and writes it into a template file. The model
 * is passed to each converter's ToGSMScript, and its script parts and the GUID-keyed Variables map
 * are exposed as settable properties. ToGSMScript scans the document's objects and appends 3D
 * script for components matched by two GUIDs. It then fills the template's placeholders with the
 * document ID and the collected parts and writes the text to the given path.
 */
using System.IO;

using PelbeRen.Resources;

using Grasshopper.Kernel;

namespace PelbeRen
{
    public class GSMModel
    {
        /// <summary>
        /// Starts as the GSMTemplate resource text and is overwritten with the filled version by
        /// ToGSMScript.
        /// </summary>
        private string templateString = string.Empty;
        private string scriptParamPart = string.Empty;
        private string script3DPart = string.Empty;
        private string scriptParamScriptPart = string.Empty;

        private GH_Document document;

        public System.Collections.Generic.SortedDictionary<System.Guid, string> Variables
        {
            get
            {
                return variables;
            }
            set
            {
                variables = value;
            }
        }

        public string ScriptParamPart
        {
            get
            {
                return scriptParamPart;
            }
            set
            {
                scriptParamPart = value;
            }
        }

        public string Script3DPart
        {
            get
            {
                return script3DPart;
            }
            set
            {
                script3DPart = value;
            }
        }

        public string ScriptParamScriptPart
        {
            get
            {
                return scriptParamScriptPart;
            }
            set
            {
                scriptParamScriptPart = value;
            }
        }

        /// <summary>
        /// Keyed by GUID and kept sorted by key, so enumeration order follows the GUIDs rather than
        /// insertion order.
        /// </summary>
        private System.Collections.Generic.SortedDictionary<System.Guid, string> variables =
            new System.Collections.Generic.SortedDictionary<System.Guid, string>();

        public GSMModel(GH_Document doc)
        {
            this.document = doc;
            templateString = Resources.Resources.GSMTemplate;
        }

        ~GSMModel()
        {

        }

        /// <summary>
        /// Call once per model: after the first run the placeholders are gone, so a later call
        /// writes the same text while script3DPart keeps growing.
        /// </summary>
        public int ToGSMScript(string filepath)
        {
            if (document != null)
            {
                foreach (var doc in document.Objects)
                {
                    if (doc is GH_Component)
                    {
                        GH_Component com = doc as GH_Component;
                        // The GUID is upper-cased to match the constants; components with other
                        // GUIDs are skipped.
                        switch (com.ComponentGuid.ToString().ToUpper())
                        {
                            case "0373008A-80EE-45BE-887D-AB5A244AFC29":
                                {
                                    GSMCYlinder ip = new GSMCYlinder(com);
                                    script3DPart += ip.ToGSMScript(this);
                                }
                                break;

                            case "79AA7F47-397C-4D3F-9761-AAF421BB7F5F":
                                {
                                    //IntervalBox
                                    GSMIntervalBox ip = new GSMIntervalBox(com);
                                    script3DPart += ip.ToGSMScript(this);
                                }
                                break;
                        }
                        
                    }
                }

                // Placeholders are filled only after every component is processed, so the 3D part
                // is complete.
                templateString = templateString.Replace("%%GSM_OBJECT_UUID%%", document.DocumentID.ToString());
                templateString = templateString.Replace("%%3DSCRIPT%%", script3DPart);
                templateString = templateString.Replace("%%GH_PARAMS_PLACE%%", scriptParamPart);
                templateString = templateString.Replace("%%GH_PARAMS_SCRIPT_PLACE%%", ScriptParamScriptPart);

                {
                    // Creates the file or overwrites an existing one.
                    StreamWriter sw = new StreamWriter(filepath);
                    sw.Write(templateString);
                    sw.Close();
                }
            }

            // Returns 0 in all cases; with a null document nothing is written.
            return 0;
        }
    }

}
