namespace IxriLin.OSInformation
{
    /// <summary>
    /// One placeholder of a system check message: the token in the text and the value (or the L10N
    /// key of the value) that replaces it.
    /// </summary>
    public class ConstanstVariableValues
    {
        public ConstanstVariableValues(string constantVariable, string constantValue)
        {
            ConstantVariable = constantVariable;
            ConstantValue = constantValue;
        }

        public string ConstantVariable { get; set; }

        public string ConstantValue { get; set; }
    }
}
