/*
 * Holds a single directory property as a name paired with an untyped value. Because PropertyValue
 * is an object, it can carry a string, an array or any other type that a directory entry returns.
 */
namespace IxriLin.OSInformation.DomainController
{
    [DiagnosticInfo("DirectoryEntryProperty")]
    internal class DirectoryEntryProperty
    {
        public DirectoryEntryProperty() { }
        [DiagnosticInfo("<PropertyName>k__BackingField")]
        internal string propertyName;
        [DiagnosticInfo("PropertyName")]
        public string PropertyName
        {
            get { return propertyName; } set { propertyName = value; }
        }
        [DiagnosticInfo("<PropertyValue>k__BackingField")]
        internal object propertyValue;
        [DiagnosticInfo("PropertyValue")]
        public object PropertyValue
        {
            get { return propertyValue; } set { propertyValue = value; }
        }
    }
}
