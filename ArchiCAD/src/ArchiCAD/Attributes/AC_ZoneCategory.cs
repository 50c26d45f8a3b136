/*
 * Zone-category version of the picker. Clicking it lists the zone categories from the attribute
 * manager, and unless the user cancels, the chosen category replaces the owner's value and the
 * solution is expired.
 */
using ArchiCAD.Base;
using ArchiCAD.Dialogs;
using ArchiCAD.Params;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using System.Drawing;
using System.Linq;


namespace ArchiCAD.Attributes;


public sealed class AC_ZoneCategory : AC_Attr<Params.AC_ZoneCategory>
{
    public override Bitmap Icon => ImageResources.Input_Param_ZoneCat_Icon;

    public AC_ZoneCategory(Params.AC_ZoneCategory owner) : base(owner)
    {
        // Lays out the bounds on construction, as the other pickers do.
        PerformLayout( );
    }

    protected async override void OnClick( )
    {
        var Attributes = await AC_AttributeManager.Instance.GetAttributesAsync(typeof (Base.AC_ZoneCategory));

        if( Attributes != null )
        {
            var items = Attributes.OfType<Base.AC_ZoneCategory>( ).ToList( );

            var selector = new AC_ZoneCategory_Selector(items, Owner.AcAttribute?.Value);

            AC_Selector_Result result = await selector.ShowAsync( );

            // Any result other than Cancel counts as accepting the selection.
            if( result != AC_Selector_Result.Cancel )
            {
                Owner.AcAttribute = new(selector.Selected);
                Owner.ExpireSolution(true);
            }
        }

        base.OnClick( );
    }
}
