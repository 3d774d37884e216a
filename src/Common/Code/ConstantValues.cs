namespace IxriLin.Common.Code
{
    /// <summary>
    /// Plain values shared by the service and log helpers.
    /// </summary>
    internal static class ConstantValues
    {
        internal const string Empty = "";
        internal const string Completed = "Completed";
        internal const string Space = " ";
    }
}
