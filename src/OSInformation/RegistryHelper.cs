using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using IxriLin.Enumerators;
using System.IO;
using System.Security;
using System.Windows.Forms;

namespace IxriLin.OSInformation 
{
    internal partial class RegistryHelper
    {
        /// <summary>
        /// The Registry key handler.
        /// </summary>
        internal RegistryKey rootKey;

        /// <summary>
        /// Registry application key.
        /// </summary>
        internal string keyName;

        /// <summary>
        /// Registry application value.
        /// </summary>
        internal string valueName;


        public RegistryKey RegRootKey
        {
            get { return rootKey; }
            set { this.rootKey = value; }
        }

        public string RegistryKey
        {
            get { return this.keyName; }
            set { this.keyName = value; }
        }

        public string ValueName
        {
            get { return this.valueName; }
            set { this.valueName = value; }
        }

        #region Get/Set Registry Hive

        /// <summary>
        ///  Method to get the Registry Hive based on the Registry Hive enum.
        /// </summary>
        /// <param name="eHkeyHive">
        ///  The registry Enum value.
        /// </param>
        /// <returns>
        ///  The registry hive to use.
        /// </returns>
        internal RegistryKey GetHive(EnuHkeyHive eHkeyHive)
        {
            RegistryKey RegistryHive;

            switch (eHkeyHive)
            {
                // Any enum value not listed below falls back to HKEY_LOCAL_MACHINE.
                case EnuHkeyHive.HkeyClassesRoot:
                    RegistryHive = Registry.ClassesRoot;
                    break;
                case EnuHkeyHive.HkeyCurrentUser:
                    RegistryHive = Registry.CurrentUser;
                    break;
                case EnuHkeyHive.HkeyLocalMachine:
                    RegistryHive = Registry.LocalMachine;
                    break;
                case EnuHkeyHive.HkeyUsers:
                    RegistryHive = Registry.Users;
                    break;
                case EnuHkeyHive.HkeyCurrentConfig:
                    RegistryHive = Registry.CurrentConfig;
                    break;
                default:
                    RegistryHive = Registry.LocalMachine;
                    break;
            }

            return RegistryHive;
        }

        #endregion

        #region RegistryKey Property Methods/Functions

        #region Get Value Function

        /// <summary>
        /// This method simply wraps the RegistryKey.GetValue functionality in an exception handler.
        /// The exceptions found in this function will be quite verbose and noisy to the degree of
        /// causing a more difficult analysis if the end user decides to see the Stack Trace.
        /// </summary>
        /// <param name="registryKeyObject">
        ///  The Registry Key object.
        /// </param>
        /// <param name="registryKeyName">
        ///  The key name to retrieve the value.
        /// </param>
        /// <param name="bThrowException">
        ///  When false, this method will throw an exception in the case we receive a null object.
        /// </param>
        /// <returns>
        ///  The requested Registry value.
        /// </returns>
        internal object GetValueOrThrow(RegistryKey registryKeyObject,
            string registryKeyName,
            bool bThrowException)
        {
            object oRegistryKeyValue = null;
            try
            {
                // A null registryKeyObject throws a NullReferenceException, which none of the
                // handlers below catch.
                oRegistryKeyValue = registryKeyObject.GetValue(registryKeyName);

                // The flag works in reverse of its name. When it is false, a missing value is
                // turned into an exception, and when it is true, null is returned.
                if (!bThrowException)
                {
                    if (oRegistryKeyValue == null)
                    {
                        // This IOException is thrown inside the try, so the IOException handler
                        // below catches it and wraps it again.
                        throw new IOException(Statics.UNKNOWN_NET_EXCEPTION);
                    }
                }
            }
            catch (System.Security.SecurityException secEx)
            {
                throw new SecurityException(Statics.UNKNOWN_NET_EXCEPTION, secEx);
            }
            catch (ObjectDisposedException objEx)
            {
                throw new ObjectDisposedException(Statics.UNKNOWN_NET_EXCEPTION, objEx);
            }
            catch (IOException IOEx)
            {
                throw new System.IO.IOException(Statics.UNKNOWN_NET_EXCEPTION, IOEx);
            }
            catch (UnauthorizedAccessException unAuthEx)
            {
                throw new UnauthorizedAccessException(Statics.UNKNOWN_NET_EXCEPTION, unAuthEx);
            }
            return oRegistryKeyValue;
        }

        #endregion

        #region Get Value Names Function

        /// <summary>
        /// This method simply wraps the RegistryKey.GetValueNames functionality in an exception handler.
        /// The exceptions found in this function will be quite verbose and noisy to the degree of
        /// causing a more difficult analysis if the end user decides to see the Stack Trace.
        /// </summary>
        /// <param name="registryKeyObject">
        ///  The Registry Key object.
        /// </param>
        /// <returns>
        ///  The requested Registry value names.
        /// </returns>
        internal string[] ReadValueNames(RegistryKey registryKeyObject)
        {
            string[] registryValueNames = null;
            string sRegistryKeyName = GetKeyName(registryKeyObject);
            try
            {
                registryValueNames = registryKeyObject.GetValueNames();
            }
            catch (NullReferenceException noRefEx)
            {
                throw new NullReferenceException(Statics.GET_VALUE_NAMES_ERROR, noRefEx);
            }
            catch (System.Security.SecurityException secEx)
            {
                throw new SecurityException(Statics.GET_VALUE_NAMES_ERROR, secEx);
            }
            catch (ObjectDisposedException objEx)
            {
                throw new ObjectDisposedException(Statics.GET_VALUE_NAMES_ERROR, objEx);
            }
            catch (IOException IOEx)
            {
                throw new System.IO.IOException(Statics.GET_VALUE_NAMES_ERROR, IOEx);
            }
            catch (UnauthorizedAccessException unAuthEx)
            {
                throw new UnauthorizedAccessException(Statics.GET_VALUE_NAMES_ERROR, unAuthEx);
            }
            return registryValueNames;
        }

        #endregion

        #region Get SubKey Names

        /// <summary>
        /// This method simply wraps the RegistryKey.GetSubKeyNames functionality in an exception handler.
        /// The exceptions found in this function will be quite verbose and noisy to the degree of
        /// causing a more difficult analysis if the end user decides to see the Stack Trace.
        /// </summary>
        /// <param name="registryKeyObject">
        ///  The Registry Key handler.
        /// </param>
        /// <returns>
        ///  The requested Registry sub key names.
        /// </returns>
        internal string[] ReadSubKeyNames(RegistryKey registryKeyObject)
        {
            string[] registryValueNames = null;
            // The message is built before the call so that it is ready even when the key is
            // already disposed.
            string sRegistryComponentMessage = BuildNetExceptionMessage(Statics.GET_SUBKEY_NAMES, registryKeyObject, null);
            try
            {
                registryValueNames = registryKeyObject.GetSubKeyNames();
            }
            catch (System.Security.SecurityException secEx)
            {
                throw new SecurityException(sRegistryComponentMessage, secEx);
            }
            catch (ObjectDisposedException objEx)
            {
                throw new ObjectDisposedException(sRegistryComponentMessage, objEx);
            }
            catch (UnauthorizedAccessException unAuthEx)
            {
                throw new UnauthorizedAccessException(sRegistryComponentMessage, unAuthEx);
            }
            catch (IOException IOEx)
            {
                throw new System.IO.IOException(sRegistryComponentMessage, IOEx);
            }
            catch (NullReferenceException noRefEx)
            {
                throw new NullReferenceException(sRegistryComponentMessage, noRefEx);
            }
            return registryValueNames;
        }

        #endregion

        #region Delete Value Function

        /// <summary>
        /// This method simply wraps the RegistryKey.DeleteValue functionality in an exception handler.
        /// The exceptions found in this function will be quite verbose and noisy to the degree of
        /// causing a more difficult analysis if the end user decides to see the Stack Trace.
        /// </summary>
        /// <param name="registryKeyObject">
        ///  The Registry Key handler.
        /// </param>
        /// <param name="sValueName">
        ///  The value name to delete.
        /// </param>
        /// <returns>
        ///  True when the value was deleted.
        /// </returns>
        internal bool DeleteValue(RegistryKey registryKeyObject,
            string sValueName)
        {
            bool bSuccessfulCompletion = false;
            // The description is built before the delete so that the message holds the key name
            // while the key is still valid.
            string sRegistryComponentMessage = BuildExceptionMessage
                (Statics.DELETE_VALUE, BuildErrorDescription(registryKeyObject, sValueName).ToString(), null);

            try
            {
                // DeleteValue(name) throws ArgumentException when the value does not exist.
                // IOException is not caught here and passes through unchanged.
                registryKeyObject.DeleteValue(sValueName);
                bSuccessfulCompletion = true;
            }
            catch (ArgumentException argEx)
            {
                throw new ArgumentException(sRegistryComponentMessage, argEx);
            }
            catch (System.Security.SecurityException secEx)
            {
                throw new SecurityException(sRegistryComponentMessage, secEx);
            }
            catch (ObjectDisposedException objEx)
            {
                throw new ObjectDisposedException(sRegistryComponentMessage, objEx);
            }
            catch (UnauthorizedAccessException unAuthEx)
            {
                throw new UnauthorizedAccessException(sRegistryComponentMessage, unAuthEx);
            }
            return bSuccessfulCompletion;
        }

        /// <summary>
        /// This method simply wraps the RegistryKey.Delete Value Name functionality in an exception handler.
        /// The exceptions found in this function will be quite verbose and noisy to the degree of
        /// causing a more difficult analysis if the end user decides to see the Stack Trace.
        /// </summary>
        /// <param name="registryKeyObject">
        ///  The Registry Key handler.
        /// </param>
        /// <param name="sValueName">
        ///  The value name to delete.
        /// </param>
        /// <returns>
        ///  True when the value was deleted.
        /// </returns>
        internal bool DeleteValueSafe(RegistryKey registryKeyObject,
            string sValueName)
        {
            bool bSuccessfulCompletion = false;
            
            try
            {
                
                registryKeyObject.DeleteValue(sValueName);
                bSuccessfulCompletion = true;
            }
            catch(Exception ex)
            {
                // Every failure, whatever its type, is rethrown as a plain Exception. Callers can
                // catch only Exception and must look at InnerException to find the original type.
                throw new Exception(ex.Message,ex);
            }
            return bSuccessfulCompletion;
        }

        #endregion

        #region Get Registry Name

        /// <summary>
        /// This method will attempt to retrieve the Registry Name.
        /// </summary>
        /// <param name="registryKeyObject">
        ///  The RegistryKey object to retrieve the Name from
        /// </param>
        /// <returns>
        ///  The Registry Key Name.
        /// </returns>
        internal string GetKeyName(RegistryKey registryKeyObject)
        {
            string sResult = null;
            try
            {
                // Returns null both for a null key and for a key whose name cannot be read, so
                // callers cannot tell the two cases apart.
                if (registryKeyObject != null)
                {
                    sResult = registryKeyObject.Name;
                }
            }
            catch (System.Security.SecurityException)
            {
                sResult = null;
            }
            catch (ObjectDisposedException)
            {
                sResult = null;
            }
            catch (UnauthorizedAccessException)
            {
                sResult = null;
            }
            catch (IOException)
            {
                sResult = null;
            }
            return sResult;
        }

        #endregion

        #endregion

        #region Exception Message Helpers

        internal string BuildNetExceptionMessage(string functionName,
            RegistryKey regKeyAffected,
            string additionalInformation)
        {
            RegistryExceptionFormatter exceptionMessage =
                new RegistryExceptionFormatter(functionName, regKeyAffected, additionalInformation);

            return exceptionMessage.ToString();
        }

        /// <summary>
        /// Builds "function" + COLON_DELIMITER + "key". When additionalInformation is not null it
        /// adds COLON_DELIMITER, ADDITIONAL_INFORMATION and the information.
        /// </summary>
        internal string BuildExceptionMessage(string functionName,
            string regKeyAffected,
            string additionalInformation)
        {
            StringBuilder exceptionMessage =
                new StringBuilder();

            exceptionMessage.Append(functionName);
            exceptionMessage.Append(Statics.COLON_DELIMITER);
            exceptionMessage.Append(regKeyAffected);
            if (additionalInformation != null)
            {
                exceptionMessage.Append(Statics.COLON_DELIMITER);
                exceptionMessage.Append(Statics.ADDITIONAL_INFORMATION);
                exceptionMessage.Append(additionalInformation);
            }
            
            return exceptionMessage.ToString();
        }

        internal StringBuilder BuildErrorDescription(RegistryKey RegKey,
            string sAdditionalInformation)
        {
            StringBuilder sbErrorDescription = new StringBuilder();

            sbErrorDescription.Append(Statics.REGISTRY_NAME_DESCRIPTION);
            if(RegKey == null)
            {
                sbErrorDescription.Append(Statics.NULL);
            }
            else
            {
                try
                {
                    // Appending the key uses RegistryKey.ToString, which is the key's full name.
                    sbErrorDescription.Append(RegKey);
                    // Adds a trailing backslash so that the name reads as a key path before the
                    // additional information is appended. A name that already ends in a backslash
                    // is left as it is.
                    if (RegKey.Name[RegKey.Name.Length - 1] != '\\')
                    {
                        sbErrorDescription.Append(Statics.BACKSLASH);
                    }
                }
                catch (ObjectDisposedException)
                {
                    sbErrorDescription.Append(Statics.REGISTRY_NAME_EXCEPTION_DISPOSED);
                }
            }
            sbErrorDescription.Append(Statics.COLON_DELIMITER);
            sbErrorDescription.Append(Statics.ADDITIONAL_INFORMATION);
            // Null and empty are replaced by different placeholders so that the message shows
            // which one was passed.
            if(sAdditionalInformation == null)
            {
                sAdditionalInformation = Statics.NULL;
            }

            if(sAdditionalInformation == String.Empty)
            {
                sAdditionalInformation = Statics.EMPTY_STRING;
            }

            sbErrorDescription.Append(sAdditionalInformation);
            
            return sbErrorDescription;
        }
        #endregion

        #region Logging
        /// <summary>
        /// This procedure will log the exception.
        /// </summary>
        /// <param name="ex">
        /// The Exception object occured.
        /// </param>
        /// <param name="LogMessage">
        /// The message to log.
        /// </param>
        public void LogExceptionWithContext(Exception ex, string LogMessage)
        {
            InstallerBootstrapper.InstallInfo.Log(LogMessage, ex);
        }

        /// <summary>
        /// This procedure will log a message together with a flag.
        /// </summary>
        /// <param name="LogMessage">
        /// The message to log.
        /// </param>
        public void LogValueFlag(string LogMessage, bool x)
        {
            InstallerBootstrapper.InstallInfo.Log(LogMessage, x);
        }

        /// <summary>
        /// This procedure will log a message.
        /// </summary>
        /// <param name="LogMessage">
        /// The message to log.
        /// </param>
        public void LogMessage(string LogMessage)
        {
            InstallerBootstrapper.InstallInfo.Log(LogMessage);
        }

        /// <summary>
        /// This procedure will log an exception.
        /// </summary>
        /// <param name="ex">
        /// The exception to log.
        /// </param>
        public void LogError(Exception ex)
        {
            InstallerBootstrapper.InstallInfo.Log(ex);
        }
        #endregion

        #region Non-Polymorphic
        internal string GetDefaultValue(RegistryKey regkey)
        {
            // The empty name addresses the key's default value; when it is absent the fallback ""
            // is returned, and any non-string data is turned into text by ToString.
            string regValue = regkey.GetValue("", "").ToString();
            return regValue;
        }

        internal string GetStringValue(RegistryKey RegKey, string strRegValName)
        {
            string sRetVal = null;
            try
            {
                try
                {
                    // The key passed in is always closed in the finally block, so callers must not
                    // use it afterwards. The four listed registry errors are swallowed and give
                    // null, while an InvalidCastException from non-string data still propagates
                    // after the key is closed.
                    sRetVal = (string)RegKey.GetValue(strRegValName);

                }
                catch (System.Security.SecurityException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
                catch (System.IO.IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
            finally
            {
                // Runs even when GetValue threw, so a null RegKey raises a NullReferenceException
                // here as well.
                RegKey.Close();
            }
            return sRetVal;
        }

        internal string GetStringValueOrDefault(RegistryKey RegKey, string strRegValName, string defaultValue)
        {
            string sRetVal = null;
            try
            {
                try
                {
                    // defaultValue is returned only when the value name is absent. Data that is
                    // present but not a string fails the cast, and that exception is not caught
                    // here.
                    sRetVal = (string)RegKey.GetValue(strRegValName, defaultValue);

                }
                catch (System.Security.SecurityException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
                catch (System.IO.IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
            finally
            {
                RegKey.Close();
            }
            return sRetVal;
        }

        public string GetRegistryStringValue(string HklmKey, string strRegValName)
        {
            string strRegValue = "";

            try
            {
                // When GetStringValue throws, the error is logged and "" is returned. When the
                // value is simply missing, null comes back instead, so callers see two different
                // results for "not found".
                RegistryKey regkey = this.GetRegistryHive(HklmKey, false);
                strRegValue = GetStringValue(regkey, strRegValName);
            }
            catch (Exception e)
            {
                LogError(e);
            }


            return strRegValue;
        }

        public Version ParseVersion(string s)
        {
            Version ver = null;
            try
            {
                ver = new Version(s);
            }
            catch (System.ArgumentNullException ex)
            {
                this.LogError(ex);
                StringBuilder sb = new StringBuilder();
                sb.Append(Statics.ARGUMENT_NULL_EXCEPTION);
                sb.Append(Environment.NewLine);
                sb.Append(ex.Message);
                throw new System.ArgumentNullException(sb.ToString(), ex.InnerException);
            }
            catch (System.ArgumentOutOfRangeException ex)
            {
                this.LogError(ex);
            }
            catch (System.ArgumentException ex)
            {
                StringBuilder sb = new StringBuilder();
                // An empty string gets its own message so the log can tell an empty registry value
                // apart from a malformed one.
                if (s == "")
                {
                    throw new System.ArgumentException(this.BuildEmptyValueMessage(s, ex.Message).ToString(), ex);

                }
                else
                {
                    sb.Clear();
                    sb.Append(Statics.ARGUMENT_EXCEPTION);
                    sb.Append(Environment.NewLine);
                    sb.Append(ex.Message);
                    throw new System.ArgumentException(sb.ToString(), ex);

                }
            }
            catch (System.FormatException ex)
            {
                this.LogError(ex);
            }
            catch (System.OverflowException ex)
            {
                this.LogError(ex);
            }
            return ver;
        }

        /// <summary>
        /// Builds the message in this order: the start text, the path, the end text, an empty pair
        /// of quotes, and then the original exception message on a new line.
        /// </summary>
        internal StringBuilder BuildEmptyValueMessage(string path, string innerExceptionMessage)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Statics.CANNOT_CREATE_VERSION_STARTS_WITH);
            sb.Append(path);
            sb.Append(Statics.STRING_ENDS_WITH);
            sb.Append('"');
            sb.Append('"');
            sb.Append(Statics.EXCEPTION_MESSAGE);
            sb.Append(Environment.NewLine);
            sb.Append(innerExceptionMessage);
            return sb;
        }

        /// <summary>
        /// This method utilizes the Net 2.0 method OpenSubKey to retrieve a registry sub key.
        /// This method has been expanded upon to validate the return registry key. The method
        /// will throw exceptions that may be caught by the calling class.
        /// </summary>
        /// <param name="baseKey">
        ///  The parent Registry Object.
        /// </param>
        /// <param name="sSubKeyName">
        ///  The sub key name.
        /// </param>
        /// <returns>
        ///  The newly populated Registry object.
        /// </returns>
        public RegistryKey OpenSubKeyRead(RegistryKey baseKey, string sSubKeyName)
        {
            RegistryKey RetVal = null;

            try
            {
                // OpenSubKey opens the key read-only and returns null when the key does not exist
                // rather than throwing, so callers must check for null.
                RetVal = baseKey.OpenSubKey(sSubKeyName);
            }
            catch (ArgumentNullException argEx)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(Statics.ARGUMENT_NULL_EXCEPTION);
                sb.Append(Environment.NewLine);
                sb.Append(argEx.Message);
                throw new ArgumentNullException(sb.ToString(), argEx);
            }
            catch (ArgumentException argEx)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(Statics.REGISTRY_NAME_EXCEPTION_ILLEGAL);
                sb.Append(Environment.NewLine);
                sb.Append(Statics.REGISTRY_NAME_DESCRIPTION);
                sb.Append(Environment.NewLine);
                sb.Append(Statics.REGISTRY_NAME_EXCEPTION_INTERNAL);
                sb.Append(Statics.SINGLE_QUOTE);
                sb.Append(sSubKeyName);
                sb.Append(Statics.SINGLE_QUOTE_COMMA);
                // sSubKeyName cannot be null here because a null name is handled by the
                // ArgumentNullException handler above. The length is included so that names
                // differing only by invisible characters can be told apart.
                sb.Append(sSubKeyName.Length.ToString());
                sb.Append(Environment.NewLine);
                sb.Append(argEx.Message);
                throw new ArgumentException(sb.ToString(), argEx);
            }
            catch (ObjectDisposedException objEx)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(Statics.REGISTRY_NAME_EXCEPTION_ILLEGAL);
                sb.Append(Environment.NewLine);
                sb.Append(Statics.ADDITIONAL_INFORMATION);
                sb.Append(Environment.NewLine);
                throw new ObjectDisposedException(sb.ToString(), objEx);
            }
            catch (System.Security.SecurityException secEx)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(Statics.REGISTRY_NAME_EXCEPTION_ILLEGAL);
                sb.Append(Environment.NewLine);
                sb.Append(Statics.REGISTRY_NAME_EXCEPTION_INTERNAL_SECURITY);
                sb.Append(Environment.NewLine);
                throw new System.Security.SecurityException(sb.ToString(), secEx);
            }
            catch (NullReferenceException noRefEx)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(Statics.REGISTRY_NULL_REFERENCE_EXCEPTION);
                sb.Append(Environment.NewLine);
                sb.Append(noRefEx.Message);
                throw new NullReferenceException(sb.ToString(), noRefEx);
            }
            catch (Exception ex)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(Statics.REGISTRY_NAME_EXCEPTION_ILLEGAL);
                sb.Append(Environment.NewLine);
                sb.Append(ex.Message);
                throw new Exception(sb.ToString(), ex);
            }
            return RetVal;
        }

        /// <summary>
        /// This method returns the value of a registry entry.
        /// This method will throw an exception when the key does not exist.
        /// </summary>
        /// <param name="eHkeyHive">
        ///  The Registry Hive to search in.
        /// </param>
        /// <param name="sRegKeyPath">
        ///  The Registry full path.
        /// </param>
        /// <returns>
        ///  The string value from the requested registry path.
        /// </returns>
        public string GetStringValueStrict(EnuHkeyHive eHkeyHive, string sRegKeyPath, string sRegKeyEntry)
        {
            RegistryKey rkHive = null;
            
            // GetHive falls back to HKEY_LOCAL_MACHINE for any enum value it does not list.
            rkHive = this.GetHive(eHkeyHive);
            rkHive = this.OpenSubKeyRead(rkHive, sRegKeyPath);

            // A missing key is reported as an exception here, unlike the other readers, which
            // return null or a default.
            if (rkHive == null)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(Statics.REG_KEY_DOES_NOT_EXIST);
                sb.Append(sRegKeyPath);
                sb.Append(Statics.REG_KEY_CLOSE);
                sb.Append(Statics.PROBABLE_CAUSE_REG_KEY_DOES_NOT_EXIST);
                throw new Exception(sb.ToString());
            }
            
            // GetStringValue closes the subkey that was just opened.
            string sRegistryValue = this.GetStringValue(rkHive, sRegKeyEntry);

            return sRegistryValue;
        }

        /// <summary>
        /// This method checks whether a registry key exists.
        /// </summary>
        /// <param name="eHkeyHive">
        ///  The Registry Hive to search in.
        /// </param>
        /// <param name="sRegKeyPath">
        ///  The Registry full path.
        /// </param>
        /// <returns>
        ///  True when the key exists.
        /// </returns>
        public bool DoesKeyExist(EnuHkeyHive eHkeyHive, string sRegKeyPath)
        {
            bool RetVal = false;
            RegistryKey rkHive = null;
            string debuginfo = "";
            
            try
            {
                rkHive = this.GetHive(eHkeyHive);
                debuginfo = sRegKeyPath;
                // When the key is missing, rkHive becomes null and the log line below throws a
                // NullReferenceException. The catch then logs it and RetVal stays false, so a
                // missing key always produces an exception entry in the log.
                rkHive = rkHive.OpenSubKey(debuginfo);
                if(rkHive != null)
                {
                    RetVal = true;
                    }
                this.LogMessage(Statics.QUERY_DOESKEYEXIST + rkHive.ToString() + Statics.RETVAL +  RetVal.ToString());
                rkHive.Close();
                }
            catch(Exception ex)
            {
                this.LogMessage(Statics.QUERY_REGISTRY_DOESKEYCLOSE + sRegKeyPath);
                this.LogExceptionWithContext(ex,Statics.REGISTRY_DOES_KEY_EXIST_EXCEPTION);
            }
            return RetVal;
        }

        /// <summary>
        /// This method checks whether a registry key holds any values.
        /// </summary>
        /// <param name="eHkeyHive">
        ///  The Registry Hive to search in.
        /// </param>
        /// <param name="sRegKeyPath">
        ///  The Registry full path.
        /// </param>
        /// <returns>
        ///  True when the key holds at least one value.
        /// </returns>
        public bool DoesKeyHaveValues(EnuHkeyHive eHkeyHive, string sRegKeyPath)
        {
            
            bool RetVal = false;
            RegistryKey rkHive = null;
            string debuginfo = "";
            
            try
            {
            rkHive = this.GetHive(eHkeyHive);
            debuginfo = sRegKeyPath;
            // A missing key produces a NullReferenceException at the log line below, which is
            // caught and leaves RetVal false. A key that exists but has no values returns false
            // without any exception.
            rkHive = rkHive.OpenSubKey(debuginfo);
            if(rkHive != null)
            {
                string[] regKeyValues = rkHive.GetValueNames();
                if(regKeyValues.Count()>0)
                { RetVal = true;}
            }
            this.LogMessage(Statics.QUERY_DOESKEYEXIST + rkHive.ToString() + Statics.RETVAL +  RetVal.ToString());
            rkHive.Close();
            }
            catch(Exception ex)
            {
                this.LogMessage(Statics.QUERY_REGISTRY_KEYVALUES_DOESKEYCLOSE + sRegKeyPath);
                this.LogExceptionWithContext(ex,Statics.REGISTRY_KEYVALUES_CLOSE_EXCEPTION);
            }
            return RetVal;
        }
        /// <summary>
        /// This method checks whether a registry key holds any values and logs each value found.
        /// </summary>
        /// <param name="eHkeyHive">
        ///  The Registry Hive to search in.
        /// </param>
        /// <param name="sRegKeyPath">
        ///  The Registry full path.
        /// </param>
        /// <param name="sViewStringValues">
        ///  Not used.
        /// </param>
        /// <returns>
        ///  True when the key holds at least one value.
        /// </returns>
        public bool DoesKeyHaveValuesLogged(EnuHkeyHive eHkeyHive, string sRegKeyPath, bool sViewStringValues)
        {
            
            bool RetVal = false;
            RegistryKey rkHive = null;
            string debuginfo = "";

            try
            {
                    rkHive = this.GetHive(eHkeyHive);
                    debuginfo = sRegKeyPath;
                    rkHive = rkHive.OpenSubKey(debuginfo);
                    if(rkHive != null)
                    {
                       string[] regKeyValues = rkHive.GetValueNames();
                       if(regKeyValues.Count()>0)
                       {
                           RetVal = true;
                           this.LogMessage(Statics.QUERY_DOESKEYEXIST + rkHive.ToString() + Statics.RETVAL +  regKeyValues.Count().ToString());
                           foreach(string registryName in regKeyValues)
                           {
                                try
                                {
	                                // PadRight(40) aligns the values in the log. The per-value try
	                                // keeps one unreadable value from stopping the listing of the
	                                // rest.
	                                this.LogMessage(registryName.PadRight(40) + Statics.QUERY_ON + rkHive.GetValue(registryName));
                                }
                                catch
                                {
                                    this.LogMessage(registryName + Statics.IS_NULL);
                                }
                           }

                       }
                    }
                // Reached with a null rkHive when the key is missing; the NullReferenceException
                // that follows is logged by the outer catch.
                rkHive.Close();
                }
            catch(Exception ex)
            {
                this.LogMessage(Statics.QUERY_REGISTRY_KEYVALUES_DOESKEYCLOSE + sRegKeyPath);
                this.LogExceptionWithContext(ex,Statics.REGISTRY_KEYVALUES_CLOSE_EXCEPTION);
            }
            return RetVal;
        }

       

        /// <summary>
        /// This method contains and highly reusable in code use a method to return the value of a registry entry.
        /// This method will return a null in any null condition.
        /// </summary>
        /// <param name="eHkeyHive">
        ///  The Registry Hive to search in.
        /// </param>
        /// <param name="sRegKeyPath">
        ///  The Registry full path.
        /// </param>
        /// <returns>
        ///  The string value from the requested registry path.
        /// </returns>
        public string GetRegistryStringValueAt(EnuHkeyHive eHkeyHive, string sRegKeyPath, string sRegKeyEntry)
        {
            string sRetVal = "";
            RegistryKey rkHive = null;
            string debuginfo = "";
            try
            {
                rkHive = this.GetHive(eHkeyHive);
                debuginfo = sRegKeyPath;
                // A missing key makes rkHive null, and GetValue then throws the
                // NullReferenceException handled below, so the method returns null. A missing
                // value name returns null through the normal path.
                rkHive = rkHive.OpenSubKey(debuginfo);
                // Non-string data, such as a DWORD, throws InvalidCastException, which the generic
                // handler turns into null.
                sRetVal = (string)rkHive.GetValue(sRegKeyEntry);
                if(sRetVal == null)
                {
                    this.LogMessage(Statics.GET_REGISTRY_KEY_NULL_1 + sRegKeyPath + Statics.GET_REGISTRY_KEY_NULL_2 + sRegKeyEntry);

                    }

                return sRetVal;

            }
            catch (NullReferenceException e)
            {
                this.LogMessage(Statics.GET_REGISTRY_KEY_NULL_1 + sRegKeyPath + Statics.GET_REGISTRY_KEY_NULL_2 + sRegKeyEntry);
                this.LogExceptionWithContext(e,"");
                return null;
            }   
            catch (Exception ex)
            {
                this.LogMessage(Statics.GET_REGISTRY_KEY_NULL_1 + sRegKeyPath + Statics.GET_REGISTRY_KEY_NULL_2 + sRegKeyEntry);
                this.LogExceptionWithContext(ex, Statics.GET_REGISTRY_GENERIC_READ_EXCEPTION);
                return null; 
            }
        }

        /// <summary>
        /// This method returns the value of a registry entry as a version.
        /// When the entry cannot be read, the blank version is returned.
        /// </summary>
        /// <param name="eHkeyHive">
        ///  The Registry Hive to search in.
        /// </param>
        /// <param name="sRegKeyPath">
        ///  The Registry full path.
        /// </param>
        /// <returns>
        ///  The version from the requested registry path.
        /// </returns>
        public Version GetRegistryVersionValue(EnuHkeyHive eHkeyHive, string sRegKeyPath, string sRegKeyEntry)
        {
            string sRetVal = "";
            string debuginfo = "";
            RegistryKey rkHive = null;
            try
            {
                rkHive = this.GetHive(eHkeyHive);
                debuginfo = sRegKeyPath;
                rkHive = rkHive.OpenSubKey(debuginfo);
                // Any failure, whether a missing key or non-string data, falls back to
                // Statics.BLANK_VERSION.
                sRetVal = (string)rkHive.GetValue(sRegKeyEntry);
            }
            catch (NullReferenceException e)
            {
                sRetVal = Statics.BLANK_VERSION;
                this.LogMessage(Statics.GET_REGISTRY_KEY_NULL_1 + sRegKeyPath + Statics.GET_REGISTRY_KEY_NULL_2 + sRegKeyEntry);
                this.LogExceptionWithContext(e, Statics.GET_REGISTRY_KEY_VERSION_NULL);
            }   
            catch (Exception ex)
            {
                sRetVal = Statics.BLANK_VERSION;
                this.LogMessage(Statics.GET_REGISTRY_KEY_NULL_1 + sRegKeyPath + Statics.GET_REGISTRY_KEY_NULL_2 + sRegKeyEntry);
                this.LogExceptionWithContext(ex, Statics.GET_REGISTRY_KEY_VERSION_NULL);
                 
            }

            // A missing value name returns null without throwing, so it is mapped to the blank
            // version here as well.
            if (sRetVal == null)
            {
                sRetVal = Statics.BLANK_VERSION;
            }
            
            // Runs outside the try. A stored string that is not a valid version, for example "1"
            // or "abc", is logged and mapped to the blank version.
            try
            {
                return new Version(sRetVal);
            }
            catch (ArgumentException ex)
            {
                this.LogExceptionWithContext(ex, Statics.GET_REGISTRY_KEY_VERSION_NULL);
            }
            catch (FormatException ex)
            {
                this.LogExceptionWithContext(ex, Statics.GET_REGISTRY_KEY_VERSION_NULL);
            }
            catch (OverflowException ex)
            {
                this.LogExceptionWithContext(ex, Statics.GET_REGISTRY_KEY_VERSION_NULL);
            }
            return new Version(Statics.BLANK_VERSION);

        }
            
        public int GetRegistryDWordValue(string sRegFullPath, string sRegKeyPath)
        {
            try
            {
                // Always reads from HKEY_LOCAL_MACHINE. The first argument is the subkey path and
                // the second is the value name.
                RegistryKey rkHive = Registry.LocalMachine;
                string debuginfo = sRegFullPath;
                rkHive = rkHive.OpenSubKey(debuginfo);
                // The unboxing cast requires REG_DWORD data. Any other type throws
                // InvalidCastException, which is not caught here.
                int iReturnValue = (int)rkHive.GetValue(sRegKeyPath);

                return iReturnValue;
            }
            catch (NullReferenceException)
            {

                // A missing key or value gives -1, which a caller cannot tell apart from a stored
                // DWORD of -1.
                return -1;
            }            

        }

        public string[] GetRegistryMultiStringValue(EnuHkeyHive eHkeyHive, string sRegKeyPath, string sRegKeyEntry)
        {
            string[] sRetVal = null;
            int i = 0;

            try
            {
                RegistryKey rkHive = this.GetHive(eHkeyHive);
                string debuginfo = sRegKeyPath;
                rkHive = rkHive.OpenSubKey(debuginfo);
                // The cast requires REG_MULTI_SZ data. Other data types go to the generic handler,
                // which logs the error, and the method then returns null.
                sRetVal = (string[])rkHive.GetValue(sRegKeyEntry);
                if (sRetVal != null)
                {
                    this.LogMessage(Statics.GET_REGISTRY_KEY_LINES_1 + sRegKeyPath + Statics.GET_REGISTRY_KEY_LINES_2 + sRetVal.Length);
                    foreach (string s in sRetVal)
                    {
                        // Each line is logged with its index counted from 0. For example, a value
                        // holding "a" and "b" logs "0" + SLASH + "a" and then "1" + SLASH + "b".
                        InstallerBootstrapper.InstallInfo.Log(i + Statics.SLASH + s);
                        i++;
                    }
                }
            }
            catch (NullReferenceException e)
            {
                this.LogMessage(Statics.GET_REGISTRY_KEY_NULL_1 + sRegKeyPath + Statics.GET_REGISTRY_KEY_NULL_2);
                this.LogExceptionWithContext(e, Statics.GET_REGISTRY_KEY_MULTISTRING_NULL);
            }
            catch (Exception ex)
            {
                this.LogExceptionWithContext(ex, Statics.GET_REGISTRY_KEY_MULTISTRING_NULL);
            }
        
            return sRetVal;

        }

        /// <summary>
        /// checkOnly is never read. The result is true only when the entry exists and holds
        /// REG_MULTI_SZ data.
        /// </summary>
        public bool HasMultiStringValue(EnuHkeyHive eHkeyHive, string sRegKeyPath, string sRegKeyEntry, bool checkOnly)
        {
            string[] sRetVal = null;
            bool found = false;
            try
            {
                RegistryKey rkHive = this.GetHive(eHkeyHive);
                string debuginfo = sRegKeyPath;
                rkHive = rkHive.OpenSubKey(debuginfo);
                sRetVal = (string[])rkHive.GetValue(sRegKeyEntry);
                if (sRetVal != null)
                {
                    found = true;
                }
            }
            catch (NullReferenceException e)
            {
                this.LogExceptionWithContext(e, Statics.GET_REGISTRY_KEY_MULTISTRING_NULL);
            }
            catch (Exception ex)
            {
                this.LogExceptionWithContext(ex, Statics.GET_REGISTRY_KEY_MULTISTRING_NULL);
            }

            return found;

        }

        public bool ContainsValueName(EnuHkeyHive eHkeyHive, string sRegKeyPath, string sRegKeyEntry)
        {
            bool sRetVal = false;

            try
            {
                RegistryKey rkHive = this.GetHive(eHkeyHive);
                string debuginfo = sRegKeyPath;
                rkHive = rkHive.OpenSubKey(debuginfo);
                
                // A missing key makes rkHive null, and the loop then throws a
                // NullReferenceException, which is logged before the method returns false.
                foreach (string name in rkHive.GetValueNames())
                {
                    // The == comparison is exact and case-sensitive, so a name differing only in
                    // case does not match.
                    if (name == sRegKeyEntry)
                    {
                        sRetVal = true;
                        break;
                    }
                }
            }
            catch (NullReferenceException e)
            {
                this.LogExceptionWithContext(e, Statics.GET_VALUE_NAMESEXCEPTION);
            }
            catch (Exception ex)
            {
                this.LogExceptionWithContext(ex, Statics.GET_VALUE_NAMESEXCEPTION);
            }
            
            return sRetVal;

        }

        public int SetRegistryDWordValue(string sRegFullPath, string sRegKeyPath, int sRegKeyValue)
        {
            try
            {

                    RegistryKey rkHive = Registry.LocalMachine;
                    string debuginfo = sRegFullPath;
                    // Opens the key writable. A missing key returns null, and SetValue then throws
                    // the NullReferenceException that maps to -1.
                    rkHive = rkHive.OpenSubKey(debuginfo, true);
                    // Passing an int makes SetValue store REG_DWORD data. Access errors are not
                    // caught and reach the caller.
                    rkHive.SetValue(sRegKeyPath, sRegKeyValue);

                    // 1 means the value was written and -1 means the key was not found.
                    return 1;
            }
            catch (NullReferenceException)
            {
                return -1;
            }

        }

        public bool SetRegistryStringValue(EnuHkeyHive eHkeyHive, string sRegKeyPath, string sRegKeyEntry, string sRegKeyValue)
        {

            bool Retval = false;

            try
            {
                RegistryKey rkHive = this.GetHive(eHkeyHive);
                string debuginfo = sRegKeyPath;
                // The key is opened writable first, and it is created only when it is missing, so
                // existing values under it are kept.
                rkHive = rkHive.OpenSubKey(debuginfo, true);
                if (rkHive == null)
                {
                    rkHive = this.GetHive(eHkeyHive);
                    rkHive = rkHive.CreateSubKey(debuginfo);
                }
                // Passing a string makes SetValue store REG_SZ data. Any failure is logged and
                // gives false.
                rkHive.SetValue(sRegKeyEntry, sRegKeyValue);

                Retval = true;
            }
            catch (Exception e)
            {
                this.LogExceptionWithContext(e, "MSI_REGISTRY_PROBLEM");
                this.LogMessage("MSI_REGISTRY_KEY_DEBUG" +  sRegKeyPath + Statics.REGISTRY_KEY_ENTRY + sRegKeyEntry + Statics.REGISTRY_KEY_VALUE + sRegKeyValue );
            }

            return Retval;

        }

         #endregion
    }
}
