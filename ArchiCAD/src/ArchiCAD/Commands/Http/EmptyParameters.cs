/*
 * Parameter object for commands whose request carries no arguments, such as IsAlive.
 */
namespace ArchiCAD.Commands.Http
{
    public sealed class EmptyParameters : ICommandParameters { }
}
