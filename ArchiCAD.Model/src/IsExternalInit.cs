namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Lets the compiler emit init accessors on net48, which does not define this type.
    /// </summary>
    internal static class IsExternalInit
    {
    }
}
