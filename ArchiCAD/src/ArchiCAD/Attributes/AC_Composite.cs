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
    public class AC_Composite : AC_Attr<Params.AC_Composite>
    {
        /// <summary>
        /// The icon of the AC_Composite parameter.
        /// </summary>
        public override Bitmap Icon => ImageResources.Input_Param_Composite_Icon;

        /// <summary>
        /// AC_Composite constructor.
        /// </summary>
        /// <param name="Owner">the owner component</param>
        public AC_Composite (Params.AC_Composite Owner) : base (Owner)
        {
            PerformLayout ();
        }

        /// <summary>
        /// Async void because the click handler cannot be awaited; an exception escaping here is
        /// not caught by the caller.
        /// </summary>
        protected override async void OnClick ()
        {
            var Attrs = await AC_AttributeManager.Instance.GetAttributesAsync(typeof(Base.AC_Composite));
            // A null list leaves the stored composite untouched and skips the picker.
            if (Attrs != null)
            {
                var AcAttrs = Attrs.OfType<Base.AC_Composite> ().ToList ();
                // With no composite stored yet, null is passed so the picker opens with nothing
                // marked.
                var Active = Owner.AcAttribute != null ? Owner.AcAttribute.Value : null;
                AC_Composite_Selector dlg = new AC_Composite_Selector (AcAttrs, Active);

                var result = await dlg.ShowAsync ();

                // Any result other than Cancel counts as a pick, so the selection is stored.
                if (result != AC_Selector_Result.Cancel)
                {
                    Owner.AcAttribute = new Types.AC_Composite(dlg.Selected);
                    // Recomputes the definition so downstream components see the new composite
                    // structure.
                    Owner.ExpireSolution (true);
                }
            }

            base.OnClick ();
        }
    }
}
