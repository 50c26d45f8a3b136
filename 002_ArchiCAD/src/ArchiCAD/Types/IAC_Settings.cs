namespace ArchiCAD.Types
{
    /// <summary>
    /// Goo that carries element settings.
    /// </summary>
    public interface IAC_Settings : IAC_Goo
    {
    }
}
