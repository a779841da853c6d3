namespace DormeMex.ExtensionMethods
{
    /// <summary>
    /// Home of the library's extension methods; the terminal protocol files import this namespace.
    /// </summary>
    internal static class Extensions
    {
    }
}
