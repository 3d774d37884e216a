/*
 * Opens keys below HKEY_LOCAL_MACHINE and keeps, in Statics, the texts and separators that
 * registry messages are built from. The constants carry their own spaces, colons and quotes, so
 * the pieces are joined as they stand: REG_KEY_DOES_NOT_EXIST, then the path, then REG_KEY_CLOSE
 * reads The registry key does not exist: 'path'.
 */
using Microsoft.Win32;

namespace IxriLin.OSInformation
{
    internal partial class RegistryHelper
    {
        #region Get/Set Registry Hive

        /// <summary>
        ///  Opens a sub key of HKEY_LOCAL_MACHINE.
        /// </summary>
        /// <param name="subKeyPath">
        ///  The path of the key below HKEY_LOCAL_MACHINE.
        /// </param>
        /// <param name="writable">
        ///  True to open the key for writing.
        /// </param>
        /// <returns>
        ///  The opened key, or null when it does not exist.
        /// </returns>
        internal RegistryKey GetRegistryHive(string subKeyPath, bool writable)
        {
            // OpenSubKey gives null for a missing key instead of throwing, so the caller must test
            // the result. A key whose rights are not granted can still throw. The caller owns and
            // disposes the returned key.
            return Registry.LocalMachine.OpenSubKey(subKeyPath, writable);
        }

        #endregion

        #region Statics

        /// <summary>
        /// Texts of the registry messages and the separators used to build them.
        /// </summary>
        internal static class Statics
        {
            internal const string ADDITIONAL_INFORMATION = "Additional information: ";
            internal const string ARGUMENT_EXCEPTION = "The registry value is not a valid version.";
            internal const string ARGUMENT_NULL_EXCEPTION = "A registry name or value was null.";
            internal const string BACKSLASH = "\\";
            /// <summary>
            /// Parses as a System.Version with all four parts zero.
            /// </summary>
            internal const string BLANK_VERSION = "0.0.0.0";
            /// <summary>
            /// Ends in a space so that the key path can be appended directly.
            /// </summary>
            internal const string CANNOT_CREATE_VERSION_STARTS_WITH = "Cannot create a version from the value at ";
            internal const string COLON_DELIMITER = ": ";
            internal const string DELETE_VALUE = "DeleteValue";
            /// <summary>
            /// A visible marker, not itself an empty string.
            /// </summary>
            internal const string EMPTY_STRING = "<empty>";
            internal const string EXCEPTION_MESSAGE = " Exception message:";
            internal const string GET_REGISTRY_GENERIC_READ_EXCEPTION = "Reading the registry value failed.";
            /// <summary>
            /// Has the same text as GET_REGISTRY_KEY_NULL_1 and QUERY_DOESKEYEXIST. They are
            /// separate constants, so changing one leaves the other two as they are.
            /// </summary>
            internal const string GET_REGISTRY_KEY_LINES_1 = "Registry key ";
            internal const string GET_REGISTRY_KEY_LINES_2 = " lines: ";
            internal const string GET_REGISTRY_KEY_MULTISTRING_NULL = "Reading the multi-string registry value failed.";
            internal const string GET_REGISTRY_KEY_NULL_1 = "Registry key ";
            internal const string GET_REGISTRY_KEY_NULL_2 = " has no value ";
            internal const string GET_REGISTRY_KEY_VERSION_NULL = "Reading the registry version value failed.";
            internal const string GET_SUBKEY_NAMES = "GetSubKeyNames";
            internal const string GET_VALUE_NAMESEXCEPTION = "Reading the registry value names failed.";
            internal const string GET_VALUE_NAMES_ERROR = "GetValueNames failed.";
            /// <summary>
            /// Differs from NULL by its leading colon separator, so it can follow a name directly.
            /// </summary>
            internal const string IS_NULL = " : <null>";
            internal const string NULL = "<null>";
            internal const string PROBABLE_CAUSE_REG_KEY_DOES_NOT_EXIST = " Probable cause: the key does not exist.";
            internal const string QUERY_DOESKEYEXIST = "Registry key ";
            internal const string QUERY_ON = " = ";
            internal const string QUERY_REGISTRY_DOESKEYCLOSE = "Checking whether the registry key exists failed: ";
            internal const string QUERY_REGISTRY_KEYVALUES_DOESKEYCLOSE = "Reading the values of the registry key failed: ";
            internal const string REGISTRY_DOES_KEY_EXIST_EXCEPTION = "DoesKeyExist failed.";
            internal const string REGISTRY_KEYVALUES_CLOSE_EXCEPTION = "DoesKeyHaveValues failed.";
            internal const string REGISTRY_KEY_ENTRY = " entry: ";
            internal const string REGISTRY_KEY_VALUE = " value: ";
            internal const string REGISTRY_NAME_DESCRIPTION = "Registry key: ";
            internal const string REGISTRY_NAME_EXCEPTION_DISPOSED = "<closed key>";
            internal const string REGISTRY_NAME_EXCEPTION_ILLEGAL = "The registry key could not be opened.";
            internal const string REGISTRY_NAME_EXCEPTION_INTERNAL = "Sub key name and length: ";
            internal const string REGISTRY_NAME_EXCEPTION_INTERNAL_SECURITY = "Access to the registry key was denied.";
            internal const string REGISTRY_NULL_REFERENCE_EXCEPTION = "The parent registry key was null.";
            /// <summary>
            /// Closes the quote that REG_KEY_DOES_NOT_EXIST opens and ends the sentence with a full
            /// stop.
            /// </summary>
            internal const string REG_KEY_CLOSE = "'.";
            internal const string REG_KEY_DOES_NOT_EXIST = "The registry key does not exist: '";
            internal const string RETVAL = " => ";
            internal const string SINGLE_QUOTE = "'";
            /// <summary>
            /// Closes a quoted value and adds the comma and space that come before the next item.
            /// </summary>
            internal const string SINGLE_QUOTE_COMMA = "', ";
            internal const string SLASH = "/";
            internal const string STRING_ENDS_WITH = " holds ";
            internal const string UNKNOWN_NET_EXCEPTION = "Reading the registry failed.";
        }

        #endregion
    }
}
