namespace IxriLin.Common_Classes
{
    /// <summary>
    /// L10N keys of page texts.
    /// </summary>
    internal static class MyStrings
    {
        internal const string msgNext = "Next";
    }
}
