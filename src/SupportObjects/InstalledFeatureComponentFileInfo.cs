/*
 * Holds what is known about one installed file: the feature and component it belongs to, its path,
 * its timestamps, and its version and size, both as recorded in the MSI data and as found on disk.
 * It has no behaviour of its own. Each property reads or writes one backing field, and the full
 * constructor fills every field except DownloadRequired. The MSI and on-disk values are kept side
 * by side in matching types, so one instance carries both sides of a version or size comparison.
 */
using System;
using System.DirectoryServices;
using System.Management;

namespace IxriLin.SupportObjects
{
    class InstalledFeatureComponentFileInfo
    {
        #region declarations
        /// <summary>
        /// String fields start empty, so an instance made with the parameterless constructor
        /// returns "" rather than null for them. ComponentGuidValue has no initializer and starts
        /// as null.
        /// </summary>
        internal string FeatureValue = "";
        internal string ComponentValue = "";
        internal string ComponentGuidValue;
        internal string FileNameValue = "";
        internal string FileAndPathValue = "";
        /// <summary>
        /// Unset DateTime fields hold DateTime.MinValue, and unset sizes hold 0.
        /// </summary>
        internal DateTime FileCreationTimeValue;
        internal DateTime FileModifiedTimeValue;
        internal string FileVersionMsiValue = "0.0.0.0";
        internal long FileSizeMsiValue;
        internal string FileVersionOnDiskValue = "0.0.0.0";
        internal long FileSizeOnDiskValue;
        /// <summary>
        /// Has no property and is not set by either constructor, so it stays false unless code in
        /// the assembly writes the field directly.
        /// </summary>
        internal bool DownloadRequired = false;
        #endregion

        /// <summary>
        /// Copies each argument into its field as given, with no checks. Null strings and any
        /// version text are stored unchanged and replace the defaults.
        /// </summary>
        public InstalledFeatureComponentFileInfo(string feature,
                                                string component,
                                                string componentguid,
                                                string filename,
                                                string fileandpath,
                                                DateTime filecreationtime,
                                                DateTime filemodifiedtime,
                                                string fileversionmsi,
                                                long filesizemsi,
                                                string fileversiononDisk,
                                                long filesizeonDisk
                                                )
        {
            FeatureValue = feature;
            ComponentValue = component;
            ComponentGuidValue = componentguid;
            FileNameValue = filename;
            FileAndPathValue = fileandpath;
            FileCreationTimeValue = filecreationtime;
            FileModifiedTimeValue = filemodifiedtime;
            FileVersionMsiValue = fileversionmsi;
            FileSizeMsiValue = filesizemsi;
            FileVersionOnDiskValue = fileversiononDisk;
            FileSizeOnDiskValue = filesizeonDisk;
        }
        /// <summary>
        /// Leaves every field at its initial value, ready to be filled through the properties.
        /// </summary>
        public InstalledFeatureComponentFileInfo() { }

        #region Properties
        // Properties
        public string Feature
        {
            get { return FeatureValue; }
            set { FeatureValue = value; }
        }

        public string Component
        {
            get { return ComponentValue; }
            set { ComponentValue = value; }
        }

        public string ComponentGuid
        {
            get { return ComponentGuidValue; }
            set { ComponentGuidValue = value; }
        }

        public string FileName
        {
            get { return FileNameValue; }
            set { FileNameValue = value; }
        }

        public string FileAndPath
        {
            get { return FileAndPathValue; }
            set { FileAndPathValue = value; }
        }

        public DateTime FileCreationTime
        {
            get { return FileCreationTimeValue; }
            set { FileCreationTimeValue = value; }
        }

        public DateTime FileModifiedTime
        {
            get { return FileModifiedTimeValue; }
            set { FileModifiedTimeValue = value; }
        }

        public string FileVersionMsi
        {
            get { return FileVersionMsiValue; }
            set { FileVersionMsiValue = value; }
        }

        public string FileVersionOnDisk
        {
            get { return FileVersionOnDiskValue; }
            set { FileVersionOnDiskValue = value; }
        }

        public long FileSizeMSI
        {
            get { return FileSizeMsiValue; }
            set { FileSizeMsiValue = value; }
        }

        public long FileSizeOnDisk
        {
            get { return FileSizeOnDiskValue; }
            set { FileSizeOnDiskValue = value; }
        }
        #endregion
    }
}
