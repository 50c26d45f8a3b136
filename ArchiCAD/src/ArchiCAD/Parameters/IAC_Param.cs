/*
 * Declares an empty interface, so implementers take on no members.
 */
namespace ArchiCAD.Parameters
{
	public interface IAC_Param
	{
	}
}
