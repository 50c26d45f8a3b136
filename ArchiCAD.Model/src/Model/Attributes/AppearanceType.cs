/*
 * Two attribute enums: whether an appearance scales with the plan, and the kinds of fill.
 */
namespace ArchiCAD.Model.Attributes
{
    public enum AppearanceType
    {
        ScaleWithPlan,
        ScaleIndependent
    }

    public enum FillSubType
    {
        Vector,
        Symbol,
        Solid,
        Empty,
        LinearGradient,
        RadialGradient,
        Image
    }
}
