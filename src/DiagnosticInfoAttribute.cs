using System;

namespace IxriLin
{
    /// <summary>
    /// Names the member it marks for diagnostics. Nothing reads it at run time.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class DiagnosticInfoAttribute : Attribute
    {
        public DiagnosticInfoAttribute(string name)
        {
        }
    }
}
