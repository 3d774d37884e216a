/*
 * Computes MD5 hashes of files and checks them against expected hashes kept as text.
 * ComputeFileHash yields the digest bytes, HashArrayToString writes bytes as decimal numbers
 * joined by '-', and ParseHashString reads that same format back, so a stored string round-trips
 * to the array CompareHashArrays expects. VerifyByteArray and ParseHashString both depend on
 * HashArrayLength, which the constructor sets to 16, the MD5 digest size. Each hashing method
 * catches its own errors, logs them through InstallerBootstrapper.InstallInfo.Log and returns null
 * or false, and the Log wrappers at the end only forward to that logger.
 */
using System;
using System.Text;

//added for hashing of files
using System.IO;
using System.Security.Cryptography;



namespace IxriLin.OSInformation
{
    [DiagnosticInfo("FileInformation")]
    internal class FileHashChecker
    {
        #region Decalarations
        /// <summary>
        /// Backing store for HashArrayLength; changing it after construction alters both the part
        /// count ParseHashString demands and the length VerifyByteArray accepts.
        /// </summary>
        [DiagnosticInfo("<HashArrayLength>k__BackingField")]
        internal int HashArrayLengthValue;
        #endregion Declarations

        #region Contructors
        public FileHashChecker()
        {
            // 16 is the length in bytes of an MD5 digest, the size ComputeFileHash produces.
            HashArrayLength = 16;
        }//public FileHashChecker()
        #endregion Contructors

        #region Public Properties
        [DiagnosticInfo("HashArrayLength")]
    public int HashArrayLength
        {
            set { HashArrayLengthValue=value; }
            get { return HashArrayLengthValue; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Gets a byte array of file hash
        /// </summary>
        /// <param name="FilePath"></param>
        /// <returns></returns>
        [DiagnosticInfo("GetFileHash")]
    public byte[] ComputeFileHash(string FilePath)
        {
            try
            {
                // The file is read through a 4,800,000-byte buffer; the using block closes both
                // the buffer and the underlying file stream, also when hashing throws.
                using (var stream = new BufferedStream(File.OpenRead(FilePath), 4800000))
                {
                    MD5 Hash = MD5.Create();
                    // ComputeHash reads the stream to its end and returns the 16-byte digest.
                    return Hash.ComputeHash(stream);
                }
            }
            catch (FileNotFoundException ex)
            {
                // A missing file gets its own log text; a missing folder, denied access, or a null
                // or malformed path falls to the general catch. Both return null, so callers must
                // check before comparing.
                InstallerBootstrapper.InstallInfo.Log("File not found OR does not exist, please check path to file", ex);
                return null;
            }
            catch (Exception ex)
            {
                InstallerBootstrapper.InstallInfo.Log("Error opening file as stream",ex);
                return null;
            }

        }

        /// <summary>
        /// compares two byte arrays for equialancy
        /// </summary>
        /// <param name="PatchHashByteArray"></param>
        /// <param name="FileHashByteArray"></param>
        /// <param name="PatchFileNameLength"></param>
        /// <returns></returns>
        [DiagnosticInfo("CompareHashByteArray")]
    public bool CompareHashArrays(byte[] PatchHashByteArray, byte[] FileHashByteArray, int PatchFileNameLength)
        {
            // Starts true, so an empty PatchHashByteArray compares as equal; only a mismatch or an
            // exception sets false.
            bool IsComparedByteEqual = true;
            try
            {
                // The loop runs over the patch array's length only: if FileHashByteArray is
                // shorter, indexing past its end throws and the catch returns false, while extra
                // bytes at the end of a longer file array are never compared.
                for (int i = 0; i < PatchHashByteArray.Length; i++)
                {
                    if (PatchHashByteArray[i] != FileHashByteArray[ i])
                    {
                        IsComparedByteEqual = false;
                        StringBuilder sb = new StringBuilder();
                        // PatchFileNameLength sets the width of the left padding that aligns the
                        // log lines; a negative value makes PadLeft throw, which ends in the catch
                        // with false.
                        sb.Append("EnKonfiguratorFil:".PadLeft(PatchFileNameLength));
                        sb.Append(" is not equal to PatchFil:");
                        sb.Append(Environment.NewLine);
                        sb.Append(string.Empty.PadLeft(PatchFileNameLength));
                        sb.Append("Patchfil HashNos:");
                        sb.Append(HashArrayToString(PatchHashByteArray,false));
                        InstallerBootstrapper.InstallInfo.Log(sb);
                        sb.Clear();
                        sb.Append(string.Empty.PadLeft(PatchFileNameLength));
                        sb.Append("Fil i mappen HashNos:");
                        sb.Append(HashArrayToString(FileHashByteArray,false));
                        InstallerBootstrapper.InstallInfo.Log(sb);
                        // One mismatch decides the result, so the loop stops at the first
                        // differing byte after logging both arrays.
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                IsComparedByteEqual = false;
                InstallerBootstrapper.InstallInfo.Log(" is not equal to PatchFil:", ex);
                
            }

            return IsComparedByteEqual;
        }//public bool CompareHashArrays(byte[] PatchHashByteArray, byte[] FileHashByteArray, int PatchFileNameLength)

        /// <summary>
        /// Verifying that an array have the specified length of 16 bytes, used to verify an md5 hash byte array
        /// </summary>
        /// <param name="ByteArrayToVerify"></param>
        /// <returns></returns>
        [DiagnosticInfo("VerifyByteArray")]
    public bool VerifyByteArray(byte[] ByteArrayToVerify,bool LogResult)
        {
            bool Verified = false;
            try
            {
                // Only an array of exactly HashArrayLength elements can pass; any other length
                // skips the loop and leaves Verified false, and a null array throws, is logged and
                // likewise returns false.
                if (ByteArrayToVerify.Length == this.HashArrayLength)
                {
                    for (int i = 0; i < ByteArrayToVerify.Length; i++)
                    {
                        if (ByteArrayToVerify[i].GetType() == typeof(byte))
                        {
                            // Each element of a byte array is a byte, so an array of the right
                            // length yields true; with HashArrayLength 0 an empty array still
                            // returns false because the loop never runs.
                            Verified = true;
                        }
                        else
                        {

                            StringBuilder sb = new StringBuilder();
                            sb.Append("Error converting hash value no. ");
                            sb.Append(i);
                            sb.Append(" value is: ");
                            sb.Append(ByteArrayToVerify[i].ToString());
                            InstallerBootstrapper.InstallInfo.Log(sb);
                            Verified = false;
                            break;
                        }
                    }



                }
            }
            catch (Exception ex)
            {
                InstallerBootstrapper.InstallInfo.Log("Hash byte array elements are not all bytes",ex);
            }

            // The result is logged only on request; the return value is the same either way.
            if (LogResult)
            {
                InstallerBootstrapper.InstallInfo.Log("Result of vertfiyng hashbyte array: " + Verified);
            }

            return Verified;
        }//public bool VerifyByteArray(byte[] ByteArrayToVerify, bool LogResult)

        /// <summary>
        /// Takes a string as input and return a byte array
        /// </summary>
        /// <param name="HashString"></param>
        /// <returns></returns>
        [DiagnosticInfo("HashStringToHashByteArray")]
    public byte[] ParseHashString(string HashString,bool LogResult)
        {
            byte[] HashByteArray = null;
            int i = 0;

            try
            {

                // Expects the format HashArrayToString writes, decimal byte values joined by '-',
                // e.g. "0-255-16" for {0, 255, 16}; a null HashString throws here and null is
                // returned.
                string[] extractedByte = HashString.Split('-');
                // Allocated before the part count is checked, so a string with the wrong number of
                // parts yields an array of HashArrayLength bytes left at their default values
                // rather than null.
                HashByteArray = new byte[HashArrayLength]; //length of md5 array is 16 bytes


                if (extractedByte.Length == HashArrayLength)
                {
                    foreach (string str in extractedByte)
                    {
                        // Convert.ToByte parses each part as a decimal number from 0 to 255; a
                        // non-number or a value such as "256" throws, and the catch returns the
                        // array filled only up to that part.
                        HashByteArray[i] = Convert.ToByte(str);
                        i++;
                    }

                }
                else
                {
                    InstallerBootstrapper.InstallInfo.Log("Error converting the hash value: " + HashString + " The hash value is " + extractedByte.Length + " elements long and it should be ");
                }

            }
            catch (Exception ex)
            {
                InstallerBootstrapper.InstallInfo.Log("Error converting the hash value",ex);
            }

            if (LogResult)
            {
                InstallerBootstrapper.InstallInfo.Log("Result of DirectoryAndFileInformation.HashStringToHashByteArray : " + HashByteArray);
            }
            return HashByteArray;
        }//public byte[] ParseHashString(string HashString, bool LogResult)

        /// <summary>
        /// Converts a byteAray to a string
        /// </summary>
        /// <param name="ArrayToConvert"></param>
        /// <param name="LogResult"></param>
        /// <returns>string</returns>
        [DiagnosticInfo("HashArrayToString")]
    public string HashArrayToString(byte[] ArrayToConvert, bool LogResult)
        {
            //https://msdn.microsoft.com/en-us/library/System.Convert%28v=vs.110%29.aspx


            string HashString = null;

            try
            {
                StringBuilder StrBuilder = new StringBuilder();

                int arrayLen = ArrayToConvert.Length;

                for (int i = 0; i < ArrayToConvert.Length; i++)
                {
                    StrBuilder.Append(ArrayToConvert[i].ToString());
                    // The separator follows every element except the last, so {0, 255, 16} becomes
                    // "0-255-16" and an empty array an empty string; a null array throws and null
                    // is returned.
                    if (i != arrayLen - 1) { StrBuilder.Append("-"); }
                }
                HashString = StrBuilder.ToString();
            }
            catch (Exception ex)
            {
                InstallerBootstrapper.InstallInfo.Log("Error verifying PatchHashByteArray.", ex);
            }

            if (LogResult)
            {
                InstallerBootstrapper.InstallInfo.Log("Result of converting byte array to string " + HashString);
            }

            return HashString;

        }//public string HashArrayToString(byte[] ArrayToConvert, bool LogResult)

        /// <summary>
        /// Logs an exception, implemented to be able to log from within the class which normially is not possible, without referencing the whole NotificationAgent.DLL
        /// </summary>
        /// <param name="myException"></param>
        /// <param name="specialMessage"></param>
        [DiagnosticInfo("LogException")]
    public void LogExceptionWithContext(Exception myException, string specialMessage)
        {
            // Passes the message and exception to the logger in one call; the wrappers below
            // forward other Log overloads with their arguments unchanged.
            InstallerBootstrapper.InstallInfo.Log(specialMessage, myException);
        }//public void LogExceptionWithContext(Exception myException, string specialMessage)


         [DiagnosticInfo("LogException")]
    public void LogMessageFlagged(string SpecialMessage, bool LogIt)
        {
            InstallerBootstrapper.InstallInfo.Log(SpecialMessage, LogIt);
        }//public void LogMessageFlagged(string SpecialMessage, bool LogIt)
        #endregion Public Methods

        [DiagnosticInfo("LogException")]
    public void LogMessage(string SpecialMessage)
        {
            InstallerBootstrapper.InstallInfo.Log(SpecialMessage);
        }//public void LogMessage(string SpecialMessage)

        [DiagnosticInfo("LogException")]
    public void LogExceptionOnly(Exception myException)
        {
            InstallerBootstrapper.InstallInfo.Log(myException);
        }//public void LogExceptionOnly(Exception myException)


    }//internal class FileHashChecker
}//namespace IxriLin.OSInformation
