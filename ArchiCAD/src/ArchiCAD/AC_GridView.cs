/*
 * Declares an Eto grid view subclass and a Mac grid view handler subclass, each with an empty
 * constructor.
 */
using Eto;
using Eto.Forms;
using Eto.Mac.Forms.Controls;

namespace ArchiCAD
{
    namespace Dialogs
    {
        public class ACGridView : GridView
        {
            public ACGridView()
            {

            }
        }

        public class ACGridViewHandler : GridViewHandler
        {
            public ACGridViewHandler()
            {

            }
        }
    }
}
