/*
 * Holds the shared database that Ref uses when no database is given.
 */
#nullable enable
namespace ArchiCAD.Model.Database;

public static class GlobalDatabase
{
    public static IDatabase Get = new Database();
}
