using System;
using Microsoft.Win32;
using System.Linq;
using System.Text;

namespace IxriLin.OSInformation
{   
    /// <summary>
    /// Class builds reports of registry parameters for exception handling.
    /// </summary>
    internal class RegistryExceptionFormatter : IRegistryValue
    {
        /// <summary>
        /// Marker strings for the report; none of them is referenced elsewhere in this class.
        /// </summary>
        internal const String NullValue = "null";
        internal const String ExceptionNullValue = "exceptionnull";
        internal const String ExceptionValue = "exception";
        internal const String RegistryKeyName = "RegistryKey";
        internal const String RegistryValueName = "RegistryValue";

        /// <summary>
        /// Constructor
        /// </summary>
        public RegistryExceptionFormatter()
        {
            // The report built by ValidateParameters is discarded; this constructor takes no
            // arguments, so MethodName, RegistryKey, RegistryKeyAsString and RegistryValue stay null.
            this.ValidateParameters(null, null, null, null);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="methodname">Name of the RegistryKey handling creation method in parent class.</param>
        /// <param name="registrykey">Object referencing the Registry location, if method would be changed.</param>
        /// <param name="registryvalue">Name of Registry value.</param>
        public RegistryExceptionFormatter(string methodname, RegistryKey registrykey, string registryvalue)
        {
            this.MethodName = methodname;
            this.RegistryKey = registrykey;
            this.RegistryValue = registryvalue;
            this.ValidateParameters(methodname, registrykey, null, registryvalue);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="methodname">Name of the RegistryKey handling creation method in parent class.</param>
        /// <param name="registrykeyasstring">String referencing the Registry location.</param>
        /// <param name="registryvalue">Name of Registry value.</param>
        public RegistryExceptionFormatter(string methodname, string registrykeyasstring, string registryvalue)
        {
            this.MethodName = methodname;
            this.RegistryKeyAsString = registrykeyasstring;
            this.RegistryValue = registryvalue;
            this.ValidateParameters(methodname, null, registrykeyasstring, registryvalue);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="registrykeyasstring">String referencing the Registry location.</param>
        /// <param name="registryvalue">Name of Registry value.</param>
        public RegistryExceptionFormatter(string registrykeyasstring, string registryvalue)
        {
            this.RegistryKeyAsString = registrykeyasstring;
            this.RegistryValue = registryvalue;
            this.ValidateParameters(null, null, registrykeyasstring, registryvalue);
        }

        public string MethodName
        {
            get { return MethodNameValue; }
            set { MethodNameValue = value; }
        }
        internal string MethodNameValue;

        public RegistryKey RegistryKey
        {
            get { return RegistryKeyValue; }
            set { RegistryKeyValue = value; }
        }
        internal RegistryKey RegistryKeyValue;

        public string RegistryKeyAsString
        {
            get { return RegistryKeyAsStringValue; }
            set { RegistryKeyAsStringValue = value; }
        }
        internal string RegistryKeyAsStringValue;

        public string RegistryValue
        {
            get { return RegistryValueValue; }
            set { RegistryValueValue = value; }
        }
        internal string RegistryValueValue;

        #region Validation

        /// <summary>
        /// Method to validate incoming parameters.
        /// </summary>
        /// <param name="methodname">Incoming string value "methodname".</param>
        /// <param name="registrykey">Incoming RegistryKey "registrykey".</param>
        /// <param name="registrykeyasstring">Incoming String "registrykeyasstring".</param>
        /// <param name="registryvalue">Incoming String "registryvalue".</param>
        /// <returns>StringBuilder structured with method and values reports, designed for format
        /// to String.Format methods.</returns>
        internal System.Text.StringBuilder ValidateParameters(string methodname, RegistryKey registrykey, string registrykeyasstring, string registryvalue)
        {
            // The report is built as method name, separator, key label, separator, key, separator,
            // value label, separator, value; every part is present, and empty inputs get the
            // placeholder from FormatValue.
            StringBuilder everything = new StringBuilder();
            everything.Append(this.FormatValue(methodname));
            everything.Append(global::StringDecryptor.GetString(260));
            everything.Append(global::StringDecryptor.GetString(1831));
            everything.Append(global::StringDecryptor.GetString(220));
            // The key's Name is used only when the key object is non-null and IsValidRegistryKey
            // returns false, which means the key is still open; otherwise the string form of the
            // key is used.
            everything.Append((!IsNull(registrykey) && !IsValidRegistryKey(registrykey)) ?
                FormatRegistryKey(registrykey) : FormatValue(registrykeyasstring));
            everything.Append(global::StringDecryptor.GetString(260));
            everything.Append(global::StringDecryptor.GetString(1832));
            everything.Append(global::StringDecryptor.GetString(220));
            everything.Append(this.FormatValue(registryvalue));
            return everything;
        }

        /// <summary>
        /// Method to validate RegistryKey handling.
        /// </summary>
        /// <param name="registrykey">Incoming values holding RegistryKey object.</param>
        /// <returns>Bolean true if RegistryKey handling is open.</returns>
        internal bool IsRegistryKeyOpen(RegistryKey registrykey)
        {
            bool returnvalue = false;
            try
            {
                // Reading Name on a disposed key throws ObjectDisposedException, which is read as
                // closed. A null key would throw NullReferenceException, which is not caught, so
                // callers check for null first.
                if (registrykey.Name != null)
                {
                    returnvalue = true;
                }
            }
            catch (ObjectDisposedException)
            {
                returnvalue = false;
            }
            return returnvalue;
        }

        /// <summary>
        /// Method to validate input parameters.
        /// </summary>
        /// <param name="value">Incoming value, expected to be a parameter from the called method.</param>
        /// <returns>Bolean true if value is null.</returns>
        internal bool IsNull(object value)
        {
            bool returnvalue = false;
            if (value == null)
            {
                returnvalue = true;
            }
            return returnvalue;
        }

        /// <summary>
        /// Method to resolve String values for use in reports.
        /// </summary>
        /// <returns>Incoming value with null report format.</returns>
        internal string FormatValue(string value)
        {
            string methodnamestring = "";
            // Null and empty strings both map to the placeholder, so a report never shows a blank
            // field.
            if (value != string.Empty && value != null)
            {
                methodnamestring = value;
            }
            else
            {
                methodnamestring = global::StringDecryptor.GetString(527);
            }
            return methodnamestring;
        }

        /// <summary>
        /// Method to resolve RegistryKey.Name string for use in reports.
        /// </summary>
        /// <param name="value">Incoming RegistryKey object handling.</param>
        /// <returns>Builds String on Null or RegistryKey.Name String.</returns>
        internal string FormatRegistryKey(RegistryKey value)
        {
            string registryKeyAsString = "";
            if (value != null)
            {
                // Name is read without a dispose check; callers in this class reach this only for
                // keys found to be open.
                registryKeyAsString = value.Name;
            }
            else
            {
                registryKeyAsString = global::StringDecryptor.GetString(527);
            }
            return registryKeyAsString;
        }

        /// <summary>
        /// Checks whether the RegistryKey object is not null but disposed.
        /// </summary>
        /// <param name="registrykey">Incoming RegistryKey object.</param>
        /// <returns>Bolean true if registrykey is not null and disposed.</returns>
        internal bool IsValidRegistryKey(RegistryKey registrykey)
        {
            bool registryKeyIsOpenandNotNull = false;
            // Returns true only for a non-null key that is closed, despite the name suggesting the
            // opposite; ValidateParameters relies on this meaning.
            if (!IsNull(registrykey) && !IsRegistryKeyOpen(registrykey))
            {
                registryKeyIsOpenandNotNull = true;
            }
            return registryKeyIsOpenandNotNull;
        }
        #endregion
    }
}
