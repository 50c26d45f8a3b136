/*
 * Writes a GSM script file for a whole Grasshopper document by building a GSMModel and letting it
 * write to the given path.
 */
namespace PelbeRen
{
    public class GSMExport
    {
        private Grasshopper.Kernel.GH_Document document;

        public GSMExport(Grasshopper.Kernel.GH_Document doc)
        {
            this.document = doc;
        }

        ~GSMExport() { }

        #region Functions
        public bool WriteFile(string filepath)
        {
            GSMModel model = new GSMModel(this.document);
            model.ToGSMScript(filepath);
            return true;
        }
        #endregion
    }
}
