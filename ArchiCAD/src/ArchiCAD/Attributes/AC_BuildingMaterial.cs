/*
 * Shows the building-material parameter. On click it lets the user pick one of the building
 * materials the attribute manager returns, stores the pick on the owner and runs the solution
 * again.
 */
using ArchiCAD.Base;
using ArchiCAD.Dialogs;
using ArchiCAD.Params;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using System.Drawing;
using System.Linq;


namespace ArchiCAD.Attributes;


public sealed class AC_BuildingMaterial : AC_Attr<Params.AC_BuildingMaterial>
{
    public override Bitmap Icon => ImageResources.Input_Param_BMaterial_Icon;

    public AC_BuildingMaterial(Params.AC_BuildingMaterial owner) : base(owner)
    {
        PerformLayout( );
    }

    protected async override void OnClick( )
    {
        // A null result skips the dialog, but base.OnClick still runs.
        var Attributes = await AC_AttributeManager.Instance.GetAttributesAsync(typeof(Base.AC_BuildingMaterial));

        if( Attributes != null )
        {
            var items = Attributes.OfType<Base.AC_BuildingMaterial>( ).ToList( );

            // The owner's current value is passed to the selector along with the list.
            var selector = new AC_BuildingMaterial_Selector(items, Owner.AcAttribute?.Value);

            AC_Selector_Result result = await selector.ShowAsync( );

            if( result != AC_Selector_Result.Cancel )
            {
                Owner.AcAttribute = new(selector.Selected);
                Owner.ExpireSolution(true);
            }
        }

        base.OnClick( );
    }
}
