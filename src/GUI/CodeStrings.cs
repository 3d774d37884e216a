namespace IxriLin.GUI
{
    /// <summary>
    /// Token in L10N texts that the caller replaces with a value (a service name, a path).
    /// </summary>
    internal static class CodeStrings
    {
        internal const string ReplaceString = "[VALUE]";
    }
}
