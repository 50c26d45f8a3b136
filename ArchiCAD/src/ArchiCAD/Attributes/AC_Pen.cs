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
    public sealed class AC_Pen : AC_Attr<Params.AC_Pen>
    {
        /// <summary>
        /// The icon of the AC_Pen parameter.
        /// </summary>
        public override Bitmap Icon => ImageResources.Input_Param_Pen_Icon;

        /// <summary>
        /// AC_Pen constructor
        /// </summary>
        /// <param name="Owner">the owner component</param>
        public AC_Pen (Params.AC_Pen Owner) : base (Owner)
        {
            PerformLayout ();
        }

        /// <summary>
        /// Async void because the click handler cannot be awaited; an exception escaping here is
        /// not caught by the caller.
        /// </summary>
        protected override async void OnClick ()
        {           
            var Attrs = await AC_AttributeManager.Instance.GetAttributesAsync(typeof(Base.AC_Pen));
            // A null list leaves the stored pen untouched and skips the picker.
            if (Attrs != null)
            {
                var AcAttrs = Attrs.OfType<Base.AC_Pen> ().ToList ();
                // With no pen stored yet, null is passed so the picker opens with nothing marked.
                var Active = Owner.AcAttribute != null ? Owner.AcAttribute.Value : null;
                AC_Pen_Selector dlg = new AC_Pen_Selector (AcAttrs, Active);

                var result = await dlg.ShowAsync ();

                // Any result other than Cancel counts as a pick, so the selection is stored.
                if (result != AC_Selector_Result.Cancel)
                {
                    Owner.AcAttribute = new Types.AC_Pen(dlg.Selected);
                    // Recomputes the definition so downstream components see the new pen.
                    Owner.ExpireSolution (true);
                }
            }

            base.OnClick ();
        }
    }
}
