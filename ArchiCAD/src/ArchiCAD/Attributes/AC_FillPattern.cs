/*
 * Uses the same click-to-pick flow for fill patterns: it fetches the fill patterns from the
 * attribute manager and opens a selector seeded with the current value. On any result except
 * Cancel it stores the pick and expires the solution.
 */
using ArchiCAD.Base;
using ArchiCAD.Dialogs;
using ArchiCAD.Params;
using ArchiCAD.Resources;
using System.Drawing;
using System.Linq;


namespace ArchiCAD.Attributes;


public sealed class AC_FillPattern : AC_Attr<Params.AC_FillPattern>
{
    public override Bitmap Icon => ImageResources.Input_Param_FillPattern_Icon;

    public AC_FillPattern(Params.AC_FillPattern owner) : base(owner)
    {
        PerformLayout( );
    }

    protected async override void OnClick( )
    {
        var Attributes = await AC_AttributeManager.Instance.GetAttributesAsync(typeof(Base.AC_FillPattern));

        if( Attributes != null )
        {
            var items = Attributes.OfType<Base.AC_FillPattern>( ).ToList( );

            var selector = new AC_FillPattern_Selector(items, Owner.AcAttribute?.Value);

            AC_Selector_Result result = await selector.ShowAsync( );

            if( result != AC_Selector_Result.Cancel )
            {
                // The selection is wrapped in a new attribute value, and ExpireSolution(true)
                // makes Grasshopper recompute with it.
                Owner.AcAttribute = new(selector.Selected);
                Owner.ExpireSolution(true);
            }
        }

        base.OnClick( );
    }
}
