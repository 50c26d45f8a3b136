/*
 * Base contract for database objects: each one exposes its ObjectId.
 */
namespace ArchiCAD.Model.Database
{
    public interface IObject
    {
        ObjectId Id { get; }
    }
}
