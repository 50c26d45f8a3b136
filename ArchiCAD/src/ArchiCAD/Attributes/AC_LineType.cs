using System.Drawing;
using System.Linq;

using ArchiCAD.Base;
using ArchiCAD.Dialogs;
using ArchiCAD.Params;
using ArchiCAD.Resources;
using ArchiCAD.Types;

using Grasshopper;

namespace ArchiCAD.Attributes
{
    /// <summary>
    /// An AC_Attr class defines the user interface. This includes message boxes, pop-up windows, menus, buttons, and so on. Any AC_AttributeAttributes that
    /// are part of a component are called when that component is shown on the Grasshopper Canvas.
    /// </summary>
    public class AC_LineType : AC_Attr<Params.AC_LineType>
    {
        /// <summary>
        /// The icon of the AC_LineType parameter.
        /// </summary>
        public override Bitmap Icon => ImageResources.Input_Param_LineType_Icon;

        /// <summary>
        /// AC_LineType constructor.
        /// </summary>
        /// <param name="Owner">the owner component</param>
        public AC_LineType (Params.AC_LineType Owner) : base (Owner)
        {
            PerformLayout ();
        }

        /// <summary>
        /// Async void because the click handler cannot be awaited; an exception escaping here is
        /// not caught by the caller.
        /// </summary>
        protected override async void OnClick ()
        {
            var Attrs = await AC_AttributeManager.Instance.GetAttributesAsync(typeof(Base.AC_LineType));
            // A null list leaves the stored line type untouched and skips the picker.
            if (Attrs != null)
            {
                var AcAttrs = Attrs.OfType<Base.AC_LineType> ().ToList ();
                // With no line type stored yet, null is passed so the picker opens with nothing
                // marked.
                var Active = Owner.AcAttribute != null ? Owner.AcAttribute.Value : null;
                AC_LineType_Selector dlg = new AC_LineType_Selector (AcAttrs, Active);

                var result = await dlg.ShowAsync ();

                // Any result other than Cancel counts as a pick, so the selection is stored.
                if (result != AC_Selector_Result.Cancel)
                {
                    Owner.AcAttribute = new Types.AC_LineType(dlg.Selected);
                    // Recomputes the definition so downstream components see the new line type.
                    Owner.ExpireSolution (true);
                }
            }

            base.OnClick ();
        }
    }
}
