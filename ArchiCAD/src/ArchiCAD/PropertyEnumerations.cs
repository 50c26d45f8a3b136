/*
 * Enumerations for how a property's default value is given and which measure type its values use.
 */
namespace ArchiCAD
{
  namespace Base
  {
    public enum PropertyDefaultValueType
    {
      Defined,
      Undefined,
      Expression_Defined,
      Null_Value
    }

    public enum PropertyMeasureType
    {
      /// <summary>
      /// Numbering starts at 1, so 0 is not a named member.
      /// </summary>
      Property_DefaultMeasureType = 1,
      Property_LengthMeasureType = 2,
      Property_AreaMeasureType = 3,
      Property_VolumeMeasureType = 4,
      Property_AngleMeasureType = 5
    }
  }
}
