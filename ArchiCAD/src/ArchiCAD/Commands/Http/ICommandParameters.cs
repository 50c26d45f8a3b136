namespace ArchiCAD.Commands.Http
{
    /// <summary>
    /// Marks the parameters object a command sends.
    /// </summary>
    public interface ICommandParameters
    {
    }
}
