/*
 * Canvas widget for a parameter holding one profile attribute; sizing and drawing come from the
 * shared base. A click loads all attributes of profile type, keeps only profile entries and offers
 * them in a selector with the current profile preselected. Any non-cancelled choice replaces the
 * owner's value and expires its solution.
 */
using ArchiCAD.Base;
using ArchiCAD.Dialogs;
using ArchiCAD.Params;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using System.Linq;

namespace ArchiCAD.Attributes
{
    public class AC_Profile : AC_Attr<ArchiCAD.Params.AC_Profile>
    {
        public override System.Drawing.Bitmap Icon => ArchiCAD.Resources.ImageResources.Input_Param_Profile_Icon;

        public AC_Profile(ArchiCAD.Params.AC_Profile owner) : base(owner) { PerformLayout(); }

        protected override async void OnClick()
        {
            var Profiles = await AC_AttributeManager.Instance.GetAttributesAsync(typeof(ArchiCAD.Base.AC_Profile));
            if (Profiles != null)
            {
                // OfType drops any returned entries that are not profiles before the list reaches
                // the selector.
                AC_Profile_Selector selector = new AC_Profile_Selector(Profiles.OfType<ArchiCAD.Base.AC_Profile>().ToList(), Owner.AcAttribute != null ? Owner.AcAttribute.Value : null);
                AC_Selector_Result result;
                if ((result = await selector.ShowAsync()) != AC_Selector_Result.Cancel)
                {
                    Owner.AcAttribute = new ArchiCAD.Types.AC_Profile(selector.Selected);
                    Owner.ExpireSolution(true);
                }
            }
            base.OnClick();
        }
    }
}
