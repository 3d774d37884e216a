using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using WindowsInstaller;
using System.IO;
using Microsoft.Win32;
using IxriLin.Enumerators;
using System.Runtime.InteropServices;
using IxriLin.SupportObjects;
using System.ComponentModel;
using IxriLin;

namespace IxriLin
{
    /// <summary>
    /// Klassen er ansvarlig for windows installer opgaver. Dette er åbning af pakke (msi fil), samt læsning og ændring af pakkens tabeller.
    /// </summary>
    [DiagnosticInfo(@"MsiInformation")]
    internal partial class WindowsInstallerHelper
    {
        /// <summary>
        /// Hvilken database (msi pakke) der skal arbejdes med
        /// </summary>
        [DiagnosticInfo(@"_msiDataBase")]
        internal WindowsInstaller.Database DatabaseValue;

        /// <summary>
        /// Hvilket Windows Installer-objekt der skal benyttes(på denne maskine)
        /// </summary>
        [DiagnosticInfo(@"_wi")]
        internal WindowsInstaller.Installer InstallerValue;

        /// <summary>
        /// Upgradekoden på den msi pakke der skal installeres
        /// </summary>
        [DiagnosticInfo("_upgradecopdetobeinstalled")]
        internal string UpgradeCopToInstallValue;

        /// <summary>
        /// Produktkoden på den pakke der skal installeres
        /// </summary>
        [DiagnosticInfo("_productcodetobeinstalled")]
        internal string ProductCodeToInstallValue;

        /// <summary>
        /// Produktversionen på den pakke der skal installeres
        /// </summary>
        [DiagnosticInfo("_productversiontobeinstalled")]
        internal string ProductVersionToInstallValue;

        /// <summary>
        /// Pakkekoden på den pakke der skal installeres
        /// </summary>
        [DiagnosticInfo("_packagecodetobeinstalled")]
        internal string PackageCodeToInstallValue;

        /// <summary>
        /// Navnet på produktet der skal installeres
        /// </summary>
        [DiagnosticInfo("_productnametobeinstalled")]
        internal string ProductNameToInstallValue;

        /// <summary>
        /// Stien til den msi pakke der skal behandles
        /// </summary>
        [DiagnosticInfo("_filepathtomsi")]
        internal string MsiFilePathValue;

        /// <summary>
        /// Guiden til pakken, der opbevares i msi pakken som Guid string (fx. "{00000000-1F9F-1F90-000F-000000000000}").
        /// </summary>
        [DiagnosticInfo("_packageCode")]
        internal Guid PackageCodeValue;

        /// <summary>
        /// Produktversionen af pakken der skal behandles af windows installeren
        /// </summary>
        [DiagnosticInfo("_productVersion")]
        internal Version ProductVersionValue;

        /// <summary>
        /// Navnet på produktet som opbevares i pakken der prosesseres
        /// </summary>
        [DiagnosticInfo("_productName")]
        internal string ProductNameValue;

        /// <summary>
        /// Produktkoden på pakken. Opbevares som GUID format (fx. "{00000000-1F9F-1F90-000F-000000000000}").
        /// </summary>
        [DiagnosticInfo("_productCode")]
        internal Guid ProductCodeValue;

        /// <summary>
        /// Upgradekoden på pakken som skal installeres. Opbevares som GUID format (fx. "{00000000-1F9F-1F90-000F-000000000000}").
        /// </summary>
        [DiagnosticInfo("_upgradeCode")]
        internal Guid UpgradeCodeValue;

        /// <summary>
        /// Den installationstilstand pakken befinder sig i (fx installeret, ikke installeret mm).
        /// </summary>
        [DiagnosticInfo("_installState")]
        internal MsiInstallState InstallStateValue;

        /// <summary>
        /// Specialkonstruktør til klassen
        /// </summary>
        /// <param name="filename">Angiver den msi pakke der skal behandles</param>
        public WindowsInstallerHelper(string filename)
        {
            // The default is read-only, so changes made through this instance cannot be committed.
            // Use the overload with MsiOpenDatabaseMode to write.
            this.Initialize(filename, MsiOpenDatabaseMode.msiOpenDatabaseModeReadOnly);
        }

        /// <summary>
        /// Specialkonstruktør til klassen
        /// </summary>
        /// <param name="filename">Angiver den msi pakke der skal behandles</param>
        /// <param name="msiOpenMode">Angiver den måde msi pakken skal åbnes på.</param>
        public WindowsInstallerHelper(string filename, MsiOpenDatabaseMode msiOpenMode)
        {
            this.Initialize(filename, msiOpenMode);
        }

        /// <summary>
        /// Specialkonstruktør til klassen
        /// </summary>
        /// <param name="winInstaller">Angiver den windows installer der skal benyttes</param>
        /// <param name="installerDb">Angiver den pakke der skal behandles</param>
        public WindowsInstallerHelper(Installer winInstaller, Database installerDb)
        {
            // The caller keeps ownership of both COM objects. MsiFilePath stays null because no
            // path is known here.
            InstallerValue = winInstaller;
            DatabaseValue = installerDb;
        }

        /// <summary>
        /// Default konstruktør til klassen
        /// </summary>
        public WindowsInstallerHelper()
        {
            // Only the installer is created here. DatabaseValue stays null until MsiDatabase is
            // set or OpenDatabase is used.
            this.Initialize();
        }

        /// <summary>
        /// Angiver den windows installer database der er åbnet og som skal bearbejdes.
        /// </summary>
        [DiagnosticInfo(@"MsiDataBase")]
        public Database MsiDatabase
        {
            get { return DatabaseValue; }
            set { DatabaseValue = value; }
        }

        /// <summary>
        /// Angiver det windows installer der benyttes
        /// </summary>
        [DiagnosticInfo(@"Wi")]
        public Installer MsiInstaller
        {
            get { return InstallerValue; }
            set { InstallerValue = value; }
        }

        /// <summary>
        /// Angiver upgradekoden på den pakke som skal installeres
        /// </summary>
        [DiagnosticInfo(@"UpgradeCopdeToBeInstalled")]
        public string UpgradeCodeToInstall
        {
            get { return UpgradeCopToInstallValue; }
            set
            {
                UpgradeCopToInstallValue = value;
                // Every setter writes the new value to the install log with an empty old value.
                // Plain field assignment bypasses the logging.
                this.LogPropertyChange(GetType().Name, EnumPropertyChange.Set, StringDecryptor.GetString(1758), "", UpgradeCopToInstallValue);
            }
        }

        /// <summary>
        /// Angiver produktkoden på den pakke der skal installeres
        /// </summary>
        [DiagnosticInfo(@"ProductCodeToBeInstalled")]
        public string ProductCodeToInstall
        {
            get { return ProductCodeToInstallValue; }
            set
            {
                ProductCodeToInstallValue = value;
                this.LogPropertyChange(GetType().Name, EnumPropertyChange.Set, StringDecryptor.GetString(1759), "", ProductCodeToInstallValue);
            }
        }

        /// <summary>
        /// Angiver produktversionen af den pakke der skal installeres
        /// </summary>
        [DiagnosticInfo(@"ProductVersionToBeInstalled")]
        public string ProductVersionToInstall
        {
            get { return ProductVersionToInstallValue; }
            set
            {
                ProductVersionToInstallValue = value;
                this.LogPropertyChange(GetType().Name, EnumPropertyChange.Set, StringDecryptor.GetString(1760), "", ProductVersionToInstallValue);
            }
        }

        /// <summary>
        /// Angiver den pakkekode der skal behandles
        /// </summary>
        [DiagnosticInfo(@"PackageCodeToBeInstalled")]
        public string PackageCodeToInstall
        {
            get { return PackageCodeToInstallValue; }
            set
            {
                PackageCodeToInstallValue = value;
                this.LogPropertyChange(GetType().Name, EnumPropertyChange.Set, StringDecryptor.GetString(1761), "", PackageCodeToInstallValue);
            }
        }

        /// <summary>
        /// Angiver navnet på den pakke der skal installeres
        /// </summary>
        [DiagnosticInfo(@"ProductNameToBeInstalled")]
        public string ProductNameToInstall
        {
            get { return ProductNameToInstallValue; }
            set
            {
                ProductNameToInstallValue = value;
                this.LogPropertyChange(GetType().Name, EnumPropertyChange.Set, StringDecryptor.GetString(1762), "", ProductNameToInstallValue);
            }
        }

        /// <summary>
        /// Angiver den fulde sti til den pakke (msi fil), der skal bearbejdes
        /// </summary>
        [DiagnosticInfo(@"FilePathToMsi")]
        public string MsiFilePath
        {
            get { return MsiFilePathValue; }
            set
            {
                MsiFilePathValue = value;
                this.LogPropertyChange(GetType().Name, EnumPropertyChange.Set, StringDecryptor.GetString(1763), "", MsiFilePathValue);
            }
        }

        /// <summary>
        /// Angiver den GUID der identificerer den pakke der bearbejdes (Guid opbevares i msi pakken som Guid string (fx. "{00000000-1F9F-1F90-000F-000000000000}"))
        /// </summary>
        [DiagnosticInfo(@"PackageCode")]
        public Guid PackageCode
        {
            get { return PackageCodeValue; }
            set
            {
                PackageCodeValue = value;
                this.LogPropertyChange(GetType().Name, EnumPropertyChange.Set, StringDecryptor.GetString(557), "", PackageCodeValue.ToString());
            }
        }

        /// <summary>
        /// Angiver version af pakken der benyttes(ikke versionen på det evt installeret produkt)
        /// </summary>
        [DiagnosticInfo(@"ProductVersion")]
        public Version ProductVersion
        {
            get { return ProductVersionValue; }
            set
            {
                ProductVersionValue = value;
                // Setting null throws a NullReferenceException in the log call after the field has
                // already been assigned.
                this.LogPropertyChange(GetType().Name, EnumPropertyChange.Set, StringDecryptor.GetString(571), "", ProductVersionValue.ToString());
            }
        }

        /// <summary>
        /// Angiver navnet på den benyttede pakke (Navnet på det produkt der skal installeres)
        /// </summary>
        [DiagnosticInfo(@"ProductName")]
        public string ProductName
        {
            get { return ProductNameValue; }
            set
            {
                ProductNameValue = value;
                this.LogPropertyChange(GetType().Name, EnumPropertyChange.Set, StringDecryptor.GetString(1588), "", ProductNameValue);
            }
        }

        /// <summary>
        /// Angiver den GUID der identificerer combinationen af productversion og produktet, der bearbejdes (Guid opbevares i msi pakken som Guid string (fx. "{00000000-1F9F-1F90-000F-000000000000}"))
        /// </summary>
        [DiagnosticInfo(@"ProductCode")]
        public Guid ProductCode
        {
            get { return ProductCodeValue; }
            set
            {
                ProductCodeValue = value;
                this.LogPropertyChange(GetType().Name, EnumPropertyChange.Set, StringDecryptor.GetString(558), "", ProductCodeValue.ToString());
            }
        }

        /// <summary>
        /// Angiver den GUID der identificerer upgrade af et tilsvarende produkt, der bearbejdes (Guid opbevares i msi pakken som Guid string (fx. "{00000000-1F9F-1F90-000F-000000000000}"))
        /// </summary>
        [DiagnosticInfo(@"UpgradeCode")]
        public Guid UpgradeCode
        {
            get { return UpgradeCodeValue; }
            set
            {
                UpgradeCodeValue = value;
                this.LogPropertyChange(GetType().Name, EnumPropertyChange.Set, StringDecryptor.GetString(559), "", UpgradeCodeValue.ToString());
            }
        }

        /// <summary>
        /// Angiver den installationstilstand som produktet befinder sig i (fx. forårsaget af fejlslagen installation).
        /// </summary>
        [DiagnosticInfo(@"InstallState")]
        public MsiInstallState InstallState
        {
            get { return InstallStateValue; }
            set
            {
                InstallStateValue = value;
                this.LogPropertyChange(GetType().Name, EnumPropertyChange.Set, StringDecryptor.GetString(1764), "", InstallStateValue.ToString());
            }
        }

        /// <summary>
        /// Initieringsfunktion til klassen
        /// </summary>
        /// <param name="packagePath">Angiver den msi pakke der skal behandles</param>
        /// <param name="openMode">Angiver den måde msi pakken skal åbnes på</param>
        [DiagnosticInfo(@"InitClass")]
        void Initialize(string packagePath, MsiOpenDatabaseMode openMode)
        {
            // The path is stored and logged before the installer and database are opened, so it is
            // recorded even if opening fails and throws.
            MsiFilePath = packagePath;
            this.TryCreateInstaller(out InstallerValue);
            this.TryOpenDatabase(InstallerValue, packagePath, out DatabaseValue, openMode);
        }

        /// <summary>
        /// Initieringsfunktion til klassen
        /// </summary>
        [DiagnosticInfo(@"InitClass")]
        void Initialize()
        {
            this.TryCreateInstaller(out InstallerValue);
        }

        /// <summary>
        /// Metoden benyttes til at åbne et windows installer-objekt til brug ved installationen. Metoden returnere true, hvis der lykkedes at åbne et windows installer-objekt til brug ved installationen.
        /// </summary>
        /// <param name="installer">Angiver det windows installer-objekt der skal benyttes til installationen</param>
        /// <returns>true, hvis der lykkedes at åbne et windows installer-objekt, false hvis operationen mislykkedes</returns>
        [DiagnosticInfo(@"GetWindowsInstallerObject")]
        bool TryCreateInstaller(out Installer installer)
        {
            // Every failure, including a null ProgID type, is turned into
            // InstallerCantCreateWindowsInstallerException. In practice the false return value is
            // never reached, because either an exception is thrown or the object is non-null.
            try { installer = CreateInstaller(); }
            catch (Exception ex)
            {
                installer = null;
                throw new InstallerCantCreateWindowsInstallerException();
            }
            return installer != null;
        }

         /// <summary>
        /// Metoden benyttes til åbne et Windows Installer objekt til brug ved installationen
        /// </summary>
        /// <returns>Returnerer et Windows Installer objekt</returns>
        [DiagnosticInfo(@"CreateWindowsInstallerObject")]
        public Installer CreateInstaller()
        {
            // The Installer COM object is created through its ProgID, resolved at runtime. Only a
            // COMException is converted here. Other exceptions, such as ArgumentNullException when
            // the ProgID is not registered, reach TryCreateInstaller. Where the runtime cannot
            // activate COM objects at all (Mono), the Installer class itself is created.
            try { return (Installer)System.Activator.CreateInstance(Type.GetTypeFromProgID(StringDecryptor.GetString(1644))); }
            catch (System.Runtime.InteropServices.COMException ex) { throw new IxriLin.InstallerCantCreateWindowsInstallerException(); }
            catch (NotImplementedException) { return new Installer(); }
        }

         /// <summary>
        /// Forsøger at frigøre det windows installer objekt der er åbnet. Metoden returnere true, hvis det lykkedes at frigøre Microsoft Windows Installeren.
        /// </summary>
        /// <returns>true, hvis alt gik fint, false hvis alt gik galt</returns>
        [DiagnosticInfo(@"ReleaseWindowsInstallerCoMobject")]
        public bool ReleaseComObject(object comObject)
        {
            bool released = false;
            try
            {
                // This drops the runtime wrapper's reference count. Setting the local comObject to null
                // has no effect on the caller's reference. The forced GC.Collect lets any other
                // wrappers release their COM objects promptly. Any failure is swallowed and false
                // is returned.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(comObject);
                comObject = null;
                System.GC.Collect();
                released = true;
            }
            catch (Exception ex) { }
            return released;
        }

         /// <summary>
        /// Returnerer stien til den cachede msi fil for det angivne produkt.
        /// Hvis ikke filen findes returneres null
        /// </summary>
        /// <param name="productCode">Angiver det produkt hvis msi pakke der søges</param>
        /// <returns>Returnerer stien til den cachede msi fil, null hvis filen ikke findes, en tom streng ved evt fejl</returns>
        [DiagnosticInfo(@"GetFilePathToChachedMsi")]
        public string GetCachedMsiPath(string productCode)
        {
            string cachedMsiPath;
            try
            {
                cachedMsiPath = this.GetProductInfo(StringDecryptor.GetString(1650), productCode);
                // If the product is unknown to the installer, the lookup throws and "" is
                // returned. A known product whose cached file is missing returns null. Callers
                // must tell these two apart.
                if (!File.Exists(cachedMsiPath)) { cachedMsiPath = null; }
            }
            catch (Exception ex) { cachedMsiPath = StringDecryptor.GetString(40); }
            return cachedMsiPath;
        }

         /// <summary>
        /// Metoden benyttes til at åbne den Windows Installer database der skal arbejdes på. Metoden returnere true, hvis der lykkedes at åbne den Windows Installer database der skal arbejdes med.
        /// </summary>
        /// <param name="installer">Angiver den Windows Installer der skal benyttes til at åbne Windows Installer database</param>
        /// <param name="packagePath">Angiver den fulde sti til den Windows Installer database der skal åbnes</param>
        /// <param name="database">Angiver den Windows Installer database der er åbnet</param>
        /// <param name="openMode">Angiver den måde Windows Installer databasen bliver åbnet filen</param>
        /// <returns>true, hvis Windows Installer databasen blev åbnet, false hvis databasen ikke kunne åbnes</returns>
        [DiagnosticInfo(@"OpenWindowsInstallerDataBase")]
        bool TryOpenDatabase(Installer installer, string packagePath, out Database database, MsiOpenDatabaseMode openMode)
        {
            try { database = this.OpenDatabase(installer, packagePath, openMode); }
            catch (InstallerOpenDataBaseException ex) { throw new InstallerOpenDataBaseException(ex); }
            return database != null;
        }

         /// <summary>
        /// Funktionsmetoden benyttes til at åbne den Windows Installer database der skal bearbejdes
        /// </summary>
        /// <param name="installer">Angiver den Windows Installer der skal benyttes til at åbne den Windows Installer database, der skal bearbejdes</param>
        /// <param name="packagePath">Angiver den fulde sti til den Windows Installer database, der skal bearbejdes</param>
        /// <param name="openMode">Angiver den måde Windows Installer databasen bliver åbnet på</param>
        /// <returns>Returnerer den msi Windows Installer database, der skal bearbejdes. Metoden fejler med en fejl af typen WindowsInstaller, ved evt fejl under åbning af filen</returns>
        [DiagnosticInfo(@"OpenMsiDatabase")]
        public Database OpenDatabase(Installer installer, string packagePath, MsiOpenDatabaseMode openMode)
        {
            Database database;
            if (System.IO.File.Exists(packagePath))
            {
                // The file's existence is checked first so that a missing package raises
                // InstallerFileNotFoundException, not a generic open error. The mode is boxed to
                // object because the COM method takes a variant.
                try { database = installer.OpenDatabase(packagePath, (object)openMode); }
                catch (Exception ex) { throw new InstallerOpenDataBaseException(ex); }
            }
            else { throw new InstallerFileNotFoundException(packagePath); }
            return database;
        }

         /// <summary>
        /// Metoden benyttes til at gemme ændringerne i den msi fil der er den database der arbejdes på. Hvis der lykkedes at gennemføre changes til den fil der er knyttet til den windows installer database der benyttes, reurneres true, hvis der ikke lykkedes at gemme ændringerne, som der foretages i den msi fil der arbejdes på, returneres false
        /// </summary>
        /// <param name="database">Angiver den database der arbejdes med.</param>
        /// <returns>Hvis der lykkedes at gennemføre changes til den fil der er knyttet til den windows installer database der benyttes, reurneres true, hvis der ikke lykkedes at gemme ændringerne returneres false</returns>
        [DiagnosticInfo(@"CommitChangesToDatabase")]
        public bool CommitDatabase(WindowsInstaller.Database database)
        {
            bool committed = false;
            // Commit failures are swallowed and the method returns false. A database opened
            // read-only cannot commit, so it always gives false here.
            try { database.Commit(); committed = true; }
            catch (Exception ex) { }
            return committed;
        }

         /// <summary>
        /// Metoden benyttes til at åbne og udføre en forespørgsel mod msi databasen
        /// </summary>
        /// <param name="database">Angiver den WindowsInstaller database der forespørges</param>
        /// <param name="query">Angiver den forespørgsel der skal udføres</param>
        /// <returns>Returnerer den udførte forespørgsel, null ved fejl</returns>
        [DiagnosticInfo(@"QueryMsiDatabase")]
        public WindowsInstaller.View OpenAndExecuteView(Database database, string query)
        {
            try
            {
                // The view must be executed before Fetch is called. Any failure, such as bad SQL,
                // an unknown table or a null database, yields null rather than an exception.
                // Callers that use the result without checking for null will then hit a
                // NullReferenceException.
                WindowsInstaller.View view = database.OpenView(query);
                view.Execute(null);
                return view;
            }
            catch { return null; }
        }

         /// <summary>
        /// Metoden benyttes til at indhente tabelmetadata i den pågældende query (det er en ændring af den efterspurgte database der indeholdes i View objektet)
        /// </summary>
        /// <param name="view">Angiver den WindowsInstaller forespørgsel der behandles</param>
        /// <param name="columnValues">Angiver det generiske List objekt som informationerne skal lægges ind i</param>
        /// <param name="columnInfo">Angiver den MsiColumnInfo som efterspørges akutelt</param>
        [DiagnosticInfo(@"QueryViewRecordGetTableInfoMsiColumnInfo")]
        public void FillColumnNames(WindowsInstaller.View view, List<string> columnValues, MsiColumnInfo columnInfo)
        {
            // Column info fields are 1-based, so the loop runs from 1 to FieldCount inclusive.
            Record columnRecord = view.get_ColumnInfo(columnInfo);
            if (columnRecord.FieldCount != 0) { for (int fieldIndex = 1; fieldIndex <= columnRecord.FieldCount; fieldIndex++) { columnValues.Add(columnRecord.get_StringData(fieldIndex)); } }
        }

         /// <summary>
        /// Metoden benyttes til at indhente tabelmetadata i den pågældende query (det er en ændring af den efterspurgte database der indeholdes i View objektet). Metoden indsætter alle informationer i et array som returneres til kaldende funktion
        /// </summary>
        /// <param name="view">Angiver den WindowsInstaller forespørgsel der behandles</param>
        /// <param name="columnInfo">Angiver den MsiColumnInfo som efterspørges akutelt</param>
        /// <returns>Metoden returnerer indhold fra den forespurgte tabel i msi, null hvis der ingen felter er</returns>
        [DiagnosticInfo(@"QueryViewRecordGetTableInfoMsiColumnInfo")]
        public string[] GetColumnNames(WindowsInstaller.View view, MsiColumnInfo columnInfo)
        {
            // If there are no fields the method returns null instead of an empty array.
            Record columnRecord = view.get_ColumnInfo(columnInfo);
            if (columnRecord.FieldCount != 0)
            {
                string[] columnValues = new string[columnRecord.FieldCount];
                for (int fieldIndex = 1; fieldIndex <= columnRecord.FieldCount; fieldIndex++) { columnValues[fieldIndex - 1] = columnRecord.get_StringData(fieldIndex); }
                return columnValues;
            }
            return null;
        }

         /// <summary>
        /// Metoden benyttes til at indhente antal felter i den pågældende query i den pågældende WindowsInstaller tabel
        /// </summary>
        /// <param name="view">Angiver den WindowsInstaller forespørgsel der behandles</param>
        /// <param name="columnInfo">Angiver den MsiColumnInfo som efterspørges akutelt</param>
        /// <returns>Metoden returnerer antal felter i den forespurgte query i den tabel der forespørges akutalt</returns>
        [DiagnosticInfo(@"GetTableFieldCountMsiColumnInfo")]
        public int GetFieldCount(WindowsInstaller.View view, MsiColumnInfo columnInfo)
        {
            Record columnRecord = view.get_ColumnInfo(columnInfo);
            return columnRecord.FieldCount;
        }

         /// <summary>
        /// Metoden benyttes til at indhente feltnavne og felttyper i den pågældende query
        /// </summary>
        /// <param name="view">Angiver den WindowsInstaller forespørgsel der behandles</param>
        [DiagnosticInfo(@"GetTableMetaData")]
        public void LoadTableMetaData(WindowsInstaller.View view)
        {
            // Both lists are local and dropped when the method returns, so the call has no effect
            // that the caller can see.
            List<string> columnNames = new List<string>();
            List<string> columnTypes = new List<string>();
            this.FillColumnNames(view, columnNames, MsiColumnInfo.msiColumnInfoNames);
            this.FillColumnNames(view, columnTypes, MsiColumnInfo.msiColumnInfoTypes);
        }

         /// <summary>
        /// Metoden benyttes til at hente den næste record ud fra en view i WindowsInstaller databasen og returnere dens feltværdier i en String array.
        /// </summary>
        /// <param name="view">Angiver en WindowsInstaller query</param>
        /// <param name="fieldMode">Angiver det antal felter der returneres 1 = alle andet der angives returneres kun det bestemte felt</param>
        /// <param name="fieldIndex">Angiver det felt hvis værdi returneres, når fieldMode ikke er 1</param>
        /// <returns>Returnerer feltværdierne fra den hentede record</returns>
        [DiagnosticInfo(@"QueryViewRecord")]
        public string[] FetchRecordValues(WindowsInstaller.View view, int fieldMode, int fieldIndex)
        {
            // Fetch returns null once the view has no more rows, and record.FieldCount then throws.
            // This method assumes at least one row is left.
            Record record = view.Fetch();
            // Only the value 1 means "all fields". Any other value returns a single-element array
            // holding field fieldIndex.
            if (fieldMode == 1)
            {
                string[] fieldValues = new string[record.FieldCount];
                for (int i = 1; i <= fieldValues.Length; i++) { fieldValues[i - 1] = record.get_StringData(i); }
                return fieldValues;
            }
            else
            {
                string[] singleValue = new string[1];
                singleValue[0] = record.get_StringData(fieldIndex);
                return singleValue;
            }
        }

         /// <summary>
        /// Metoden benyttes til at hente den næste record ud fra en view i WindowsInstaller databasen og returnere værdien af et bestemt felt i en String.
        /// </summary>
        /// <param name="view">Angiver en WindowsInstaller query</param>
        /// <param name="fieldIndex">Angiver det pågældende felt i den efterspurgte record, hvers indhold der returneres</param>
        /// <returns>Returnerer værdien af det efterspurgte felt</returns>
        [DiagnosticInfo(@"QueryViewRecord")]
        public string FetchFieldValue(WindowsInstaller.View view, int fieldIndex)
        {
            string fieldValue = "";
            Record record = view.Fetch();
            // A null view throws above; an exhausted view returns the empty string.
            if (record != null) { fieldValue = record.get_StringData(fieldIndex); }
            return fieldValue;
        }

        /// <summary>
        /// Metoden benyttes til at hente en bestemt record ud fra en view i WindowsInstaller databasen. Der hentes indtil en bestemt værdi findes i angivert felt og recorden returneres
        /// </summary>
        /// <param name="view">Angiver en WindowsInstaller query</param>
        /// <param name="searchValue">Angiver den værdi der skal findes i en bestemt record. Når recorden findes returneres den, ellers returneres null</param>
        /// <param name="fieldIndex">Angiver det felt der søges i</param>
        /// <returns>Returnerer den record der søges</returns>
        [DiagnosticInfo(@"QueryViewRecord")]
        public Record FindRecordByValue(WindowsInstaller.View view, string searchValue, int fieldIndex)
        {
            try
            {
                Record record = view.Fetch();
                // Fetch returns null after the last row, so the loop ends there. A miss returns
                // that null, and callers that dereference the result straight away will throw.
                while (record != null) { if (record.get_StringData(fieldIndex) == searchValue) { return record; } record = view.Fetch(); }
                return record;
            }
            catch (Exception ex) { throw new InstallerUpdateDatabaseException(ex); }
        }

        /// <summary>
        /// Metoden benyttes til at hente den første record fra en forespørgsel i WindowsInstaller databasen og returnere dens feltværdier i en String array.
        /// </summary>
        /// <param name="database">Angiver WindowsInstaller databasen</param>
        /// <param name="query">Angiver den forespørgsel der skal være baggrund for informationerne</param>
        /// <param name="unused">Benyttes ikke</param>
        /// <param name="fieldIndex">Angiver et felt i recorden</param>
        /// <returns>Returnerer feltværdierne fra den fundne record</returns>
        [DiagnosticInfo(@"GetRecordFromTable")]
        public string[] GetTableRecordValues(Database database, string query, int unused, int fieldIndex)
        {
            // Parameter unused is not used. OpenAndExecuteView may return null on a bad query, and the
            // fetch below then throws.
            View view = this.OpenAndExecuteView(database, query);
            string[] fieldValues = this.FetchRecordValues(view, 1, fieldIndex);
            return fieldValues;
        }

        /// <summary>
        /// Metoden benyttes til at hente den første record fra en forespørgsel i WindowsInstaller databasen og returnere værdien af et bestemt felt i en String.
        /// </summary>
        /// <param name="database">Angiver WindowsInstaller databasen</param>
        /// <param name="query">Angiver den forespørgsel der skal være baggrund for informationerne</param>
        /// <param name="fieldIndex">Angiver det felt hvis værdi returneres</param>
        /// <returns>Returnerer den værdi der søges i den tabel som der leves op til forespørgslen</returns>
        [DiagnosticInfo(@"GetRecordFromTable")]
        public string GetTableFieldValue(Database database, string query, int fieldIndex)
        {
            View view = this.OpenAndExecuteView(database, query);
            string fieldValue = this.FetchFieldValue(view, fieldIndex);
            return fieldValue;
        }

        /// <summary>
        /// Metoden benyttes til at ændrer én tabelrække i WindowsInstaller databasen.
        /// </summary>
        /// <param name="installer">Angiver den åbnede WindowsInstaller</param>
        /// <param name="database">Angiver database</param>
        /// <param name="view">Angiver en WindowsInstaller query</param>
        /// <param name="newValues">Angiver de nye feltværdier der skrives ind i recorden</param>
        /// <param name="modifyMode">Angiver hvordan den msi tabel der opdateres skal opdateres i msi databasen</param>
        /// <param name="searchField">Angiver det felt der skal findes den record</param>
        /// <param name="searchValue">Angiver den værdi der skal findes i det angivne felt. Findes denne skrives ind</param>
        /// <param name="commitNow">Angiver om databasen commites som rettelse med det samme</param>
        /// <returns>Returnerer 1 hvis det lykkedes at opdatere tabellen</returns>
        [DiagnosticInfo(@"ChangeStoredMsiTableContent")]
        public int ModifyTableRow(Installer installer, Database database, WindowsInstaller.View view, string[] newValues, MsiViewModify modifyMode, int searchField, string searchValue, bool commitNow)
        {
            int result = 0;
            // The loop stops at the first row whose field searchField equals searchValue and writes newValues[0..] into fields
            // 1..newValues.Length of that row. If no row matches, record ends as null and is still passed to
            // Modify below.
            Record record = view.Fetch();
            while (record != null)
            {
                if (record.get_StringData(searchField) == searchValue)
                {
                    // Record fields are 1-based while the array is 0-based, hence valueIndex + 1. newValues may be
                    // shorter than the record; any fields after it are kept as they were.
                    for (int valueIndex = 0; valueIndex < newValues.Length; valueIndex++) { record.set_StringData(valueIndex + 1, newValues[valueIndex]); }
                    break;
                }
                record = view.Fetch();
            }
            try
            {
                // Only COMException is converted to InstallerUpdateDatabaseException. Any other
                // exception type propagates unchanged.
                view.Modify(modifyMode, record);
                // Without the commit flag the change stays pending in the open database until
                // CommitDatabase or Commit is called. A read-only database cannot commit.
                if (commitNow) { database.Commit(); }
                result = 1;
            }
            catch (System.Runtime.InteropServices.COMException ex) { throw new InstallerUpdateDatabaseException(ex); }
            return result;
        }

        /// <summary>
        /// Metoden benyttes til at ændrer én eller flere tabelstandinger i WindowsInstaller databasen. Metoden benyttes til at gøre modifikationen, når man ikke har indkredset flere records.
        /// </summary>
        /// <param name="database">Angiver den åbnede WindowsInstaller database</param>
        /// <param name="view">Angiver en WindowsInstaller query</param>
        /// <param name="record">Angiver den record der skal modificeres</param>
        /// <param name="modifyMode">Angiver hvordan den msi tabel der opdateres skal opdateres i msi databasen</param>
        /// <param name="searchField">Angiver det felt der skal findes den record</param>
        /// <param name="searchValue">Angiver den værdi der skal findes i det angivne felt. Findes denne skrives ind</param>
        /// <param name="commitNow">Angiver om databasen commites som rettelse med det samme</param>
        /// <returns>Returnerer 1 hvis det lykkedes at opdaterer forespørgslen, returneres denne værdi ikke er tabelstanden ikke blevet ændret i forespørgslen</returns>
        [DiagnosticInfo(@"ChangeStoredMsiTableContent")]
        public int ModifyRecord(WindowsInstaller.Database database, WindowsInstaller.View view, Record record, MsiViewModify modifyMode, int searchField, string searchValue, bool commitNow)
        {
            int result = 0;
            // This is a guard so that Modify runs only on a non-null record that still has value searchValue
            // in field searchField. Otherwise 0 is returned with no exception and nothing is written.
            if (record != null && (record.get_StringData(searchField) == searchValue))
            {
                try
                {
                    view.Modify(modifyMode, record);
                    if (commitNow) { database.Commit(); }
                    result = 1;
                }
                catch (System.Runtime.InteropServices.COMException ex) { throw new InstallerUpdateDatabaseException(ex); }
                return result;
            }
            return result;
        }

        /// <summary>
        /// Metoden benyttes til at hente alle records fra en forespørgsel i WindowsInstaller databasen.
        /// </summary>
        /// <param name="database">Angiver den åbnede WindowsInstaller database</param>
        /// <param name="query">Angiver den forespørgsel der skal udføres</param>
        /// <returns>Returnerer de fundne records, en tom liste hvis ingen findes eller ved fejl</returns>
        [DiagnosticInfo(@"GetTableContentFromMsi")]
        public List<Record> GetTableRecords(Database database, string query)
        {
            List<Record> records = new List<Record>();
            try
            {
                View view = this.OpenAndExecuteView(database, query);
                if (view != null)
                {
                    // The first fetch is handled separately so that an empty result gives an empty
                    // list. The loop then adds rows until Fetch returns null. Query errors are
                    // logged, not thrown, so a failure also gives an empty list.
                    Record record = view.Fetch();
                    if (record != null)
                    {
                        records.Add(record);
                        while (record != null)
                        {
                            record = view.Fetch();
                            if (record != null) { records.Add(record); }
                        }
                    }
                }
            }
            catch (Exception ex) { this.LogExceptionToFile(ex); }
            return records;
        }

        /// <summary>
        /// Metoden benyttes til at finde guids for de components der hører til de angivne features
        /// </summary>
        /// <param name="features">Angiver de msi feature's der skal søges components for</param>
        /// <param name="database">Angiver den msi database der behandles</param>
        /// <returns>Returnerer alle Guid's til de components der hører til de angivne features</returns>
        [DiagnosticInfo(@"GetGuidsOfMsiFeatureComponents")]
        public List<string> GetFeatureComponentGuids(List<string> features, Database database)
        {
            List<string> componentGuids = new List<string>();
            List<Record> featureComponents;
            // This makes two queries per component: one to list the feature's components, and a
            // second that reads field 1 of the first matching row. If the second query returns no
            // rows, componentRecords[0] throws ArgumentOutOfRangeException, which is not caught here.
            for (int featureIndex = 0; featureIndex < features.Count; featureIndex++)
            {
                string featureQuery = (StringDecryptor.GetString(1662) + features[featureIndex]) + StringDecryptor.GetString(1663);
                featureComponents = this.GetTableRecords(database, featureQuery);
                for (int componentIndex = 0; componentIndex < featureComponents.Count; componentIndex++)
                {
                    // Field 2 of each row from the first query is the key inserted into the second
                    // query.
                    string componentQuery = (StringDecryptor.GetString(1664) + featureComponents[componentIndex].get_StringData(2)) + StringDecryptor.GetString(1663);
                    List<Record> componentRecords = this.GetTableRecords(database, componentQuery);
                    componentGuids.Add(componentRecords[0].get_StringData(1));
                }
            }
            return componentGuids;
        }

        /// <summary>
        /// Metoden benyttes til at finde primærnøglerne i Component tabellen for de angivne features.
        /// </summary>
        /// <param name="features">Angiver alle msi pakke Feature's</param>
        /// <param name="database">Angiver msi pakke databasen</param>
        /// <returns>Returnerer primærnøglerne for de enkelte features components.</returns>
        [DiagnosticInfo(@"GetListOfMSIComponentTablePKs")]
        public List<string> GetComponentTablePrimaryKeys(List<string> features, Database database)
        {
            List<string> primaryKeys = new List<string>();
            List<Record> featureComponents;
            for (int featureIndex = 0; featureIndex < features.Count; featureIndex++)
            {
                string featureQuery = (StringDecryptor.GetString(1662) + features[featureIndex]) + StringDecryptor.GetString(1663);
                featureComponents = this.GetTableRecords(database, featureQuery);
                for (int componentIndex = 0; componentIndex < featureComponents.Count; componentIndex++)
                {
                    // This is the same two-step walk as GetFeatureComponentGuids, but with a
                    // different second query. It has the same risk: an empty second result makes
                    // componentRecords[0] throw.
                    string componentQuery = (StringDecryptor.GetString(1665) + featureComponents[componentIndex].get_StringData(2)) + StringDecryptor.GetString(1663);
                    List<Record> componentRecords = this.GetTableRecords(database, componentQuery);
                    primaryKeys.Add(componentRecords[0].get_StringData(1));
                }
            }
            return primaryKeys;
        }

        /// <summary>
        /// Metoden benyttes til at finde stien til installationen på maskinen
        /// </summary>
        /// <param name="database">Angiver den åbnede Windows Installer database</param>
        /// <param name="component">Angiver en bestemt component i msi</param>
        /// <param name="root">Angiver den rod stien sammensættes ud fra</param>
        /// <returns>Returnerer en sammensat path til den pågældende installation</returns>
        [DiagnosticInfo(@"GetInstallationPathFromMsi")]
        public string GetInstallationPath(Database database, string component, string root)
        {
            System.Collections.ArrayList pathParts;
            string path = root;
            // Parts are gathered from the component up to the root, so they are reversed to build
            // the path from the root down. On failure pathParts is null and the else branch returns the
            // fallback path.
            if (this.TryGetInstallationPathParts(database, component, root, out pathParts)) { pathParts.Reverse(); }
            // Count >= 0 is always true, so only the null check decides which branch runs.
            if ((pathParts != null) && (pathParts.Count >= 0))
            {
                View view;
                Record record;
                foreach (string pathPart in pathParts)
                {
                    view = this.OpenAndExecuteView(database, StringDecryptor.GetString(1666));
                    record = this.FindRecordByValue(view, pathPart, 1);
                    // Each part is looked up again in a freshly opened full view. A name starting
                    // with string 52 is skipped; other names are appended after separator string
                    // 79.
                    if (!record.get_StringData(3).StartsWith(StringDecryptor.GetString(52))) { path = (path + StringDecryptor.GetString(79)) + record.get_StringData(3); }
                }
            }
            else { path = StringDecryptor.GetString(1667); }
            return path;
        }

        /// <summary>
        /// Metoden benytes til at finde stien til installationen på maskinen
        /// </summary>
        /// <param name="database">Angiver den åbnede Windows Installer database</param>
        /// <param name="component">Angiver en bestemt component i msi</param>
        /// <param name="root">Angiver den rod søgningen stopper ved</param>
        /// <param name="pathParts">Angiver et array der indkreser alle Componenter der er i den path der leder op til den efterspurgte component</param>
        /// <returns>Returnerer true hvis stien blev fundet, false ved fejl</returns>
        [DiagnosticInfo(@"GetInstallationPathFromMsi")]
        public bool TryGetInstallationPathParts(Database database, string component, string root, out System.Collections.ArrayList pathParts)
        {
            pathParts = new System.Collections.ArrayList();
            try
            {
                // The query built here is never used before query is rebuilt inside the loop. The
                // first lookup uses the full view opened on the next line.
                string query = (StringDecryptor.GetString(1668) + component) + StringDecryptor.GetString(1663);
                View view = this.OpenAndExecuteView(database, StringDecryptor.GetString(1666));
                Record record = this.FindRecordByValue(view, component, 1);
                // This walks up the parent chain: field 1 is the row key, field 2 the parent key
                // and field 3 the name. It stops when the key equals root. If root is never reached,
                // FindRecordByValue eventually returns null. The resulting exception is caught,
                // and pathParts becomes null with false returned.
                while (record.get_StringData(1) != root)
                {
                    // Rows whose name equals string 52 add no path segment but are still walked
                    // through.
                    if (record.get_StringData(3) != StringDecryptor.GetString(52)) { pathParts.Add(record.get_StringData(1)); }
                    query = (StringDecryptor.GetString(1668) + record.get_StringData(2)) + StringDecryptor.GetString(1663);
                    view = this.OpenAndExecuteView(database, query);
                    record = this.FindRecordByValue(view, record.get_StringData(2), 1);
                }
                return true;
            }
            catch { pathParts = null; return false; }
        }

        /// <summary>
        /// Metoden benyttes til at hente navne på de msi feature(s) der kan installeres med denne windows installer pakke
        /// </summary>
        /// <param name="database">Angiver den msi database der behandles</param>
        /// <returns>Returnerer navnene på msi feature's i msi pakken</returns>
        [DiagnosticInfo(@"GetListOfMsiFeaturesAvailable")]
        public List<string> GetAvailableFeatures(Database database)
        {
            List<string> features = new List<string>();
            List<Record> records = this.GetTableRecords(database, StringDecryptor.GetString(1669));
            foreach (Record record in records) { features.Add(record.get_StringData(1)); }
            return features;
        }

        /// <summary>
        /// Metoden benyttes til at hente fil-records for de angivne components
        /// </summary>
        /// <param name="components">Angiver de msi component's der søges efter</param>
        /// <param name="database">Angiver den pågældende database</param>
        /// <returns>Returnerer de fundne records</returns>
        [DiagnosticInfo(@"GetMsiFileTableInformation")]
        public List<Record> GetFileTableRecords(List<string> components, Database database)
        {
            List<Record> records = new List<Record>();
            for (int componentIndex = 0; componentIndex < components.Count; componentIndex++)
            {
                string query = (StringDecryptor.GetString(1670) + components[componentIndex]) + StringDecryptor.GetString(1663);
                View view = this.OpenAndExecuteView(database, query);
                Record record = view.Fetch();
                if (record != null)
                {
                    records.Add(record);
                    while (record != null)
                    {
                        record = view.Fetch();
                        if (record != null) { records.Add(record); }
                    }
                }
            }
            return records;
        }

        /// <summary>
        /// Metoden benyttes til at hente den værdi af en bestemt property der er lagt ind i msi pakken den aktuelle property der findes i tabellen Property.
        /// </summary>
        /// <param name="database">Angiver den åbnede database (msi pakke) der benyttes</param>
        /// <param name="propertyName">Angiver den property der skal søges værdi efter</param>
        /// <returns>Returnerer den værdi der skal benyttes til installationen</returns>
        [DiagnosticInfo(@"GetPropertyValueFromMsi")]
        public string GetPropertyValue(Database database, string propertyName)
        {
            string query = (StringDecryptor.GetString(1672) + propertyName) + StringDecryptor.GetString(1663);
            string propertyValue = this.GetTableFieldValue(database, query, 2);
            return propertyValue;
        }

        /// <summary>
        /// Metoden benyttes til at konvertere Guid'en om til en valid Guid string som en msi database kan benytte (store bogstaver omgivet af krøllede parenteser).
        /// </summary>
        /// <param name="guid">Angiver Guid der skal overføres til WindowsInstaller format</param>
        /// <returns>Returnerer en Guid der kan benyttes i forbindelse med WindowsInstaller format</returns>
        [DiagnosticInfo(@"ConvertGuiDtoGuidString")]
        public string FormatGuidString(Guid guid)
        {
            // Guid.ToString() with no format gives the "D" form (lowercase, hyphens, no braces),
            // so the braces are added here and the text is uppercased. The StartsWith/EndsWith
            // checks keep the delimiters from being doubled if the string already has them.
            string guidString = guid.ToString().ToUpper();
            if (!guidString.StartsWith(StringDecryptor.GetString(1175))) { guidString = StringDecryptor.GetString(1175) + guidString; }
            if (!guidString.EndsWith(StringDecryptor.GetString(1176))) { guidString += StringDecryptor.GetString(1176); }
            return guidString;
        }

        /// <summary>
        /// Metoden benyttes til at finde sproget ud fra sprog-id'et i en streng
        /// </summary>
        /// <param name="text">Angiver den streng der indeholder sprog-id'et</param>
        /// <returns>Returnerer sproget</returns>
        [DiagnosticInfo(@"GetLanguageIDfromString")]
        static string GetLanguageIdFromString(string text)
        {
            try
            {
                // The four characters taken are those 8 to 5 positions from the end. For a
                // 20-character input that means Substring(12, 4). Inputs shorter than 8 characters
                // make Substring throw, and the catch then returns the fallback string.
                int length = text.Length;
                string languageId = text.Substring(length - 8, 4);
                return CultureAndLanguage.AvailableLanguages(languageId, 1);
            }
            catch (Exception ex) { return StringDecryptor.GetString(40); }
        }

        /// <summary>
        /// Metoden benyttes til at invertere GUID strengen
        /// </summary>
        /// <param name="guidString">Angiver den guid streng der skal inverteres</param>
        /// <returns>Returnerer guid strengen i inverteret format</returns>
        [DiagnosticInfo(@"ReverseGuid")]
        string ReverseGuid(string guidString)
        {
            // The input must be a 32-hex-digit GUID once the three separator strings are removed.
            // A shorter string makes Substring throw. Callers reach this through FormatGuidString,
            // which always yields the full 32 digits plus separators.
            string hexDigits = guidString.Replace(StringDecryptor.GetString(42), "");
            hexDigits = hexDigits.Replace(StringDecryptor.GetString(1175), "");
            hexDigits = hexDigits.Replace(StringDecryptor.GetString(1176), "");
            string reversedGuid = "";
            string[] segments = new string[5];
            segments[0] = hexDigits.Substring(0, 8);
            segments[1] = hexDigits.Substring(8, 4);
            segments[2] = hexDigits.Substring(12, 4);
            segments[3] = hexDigits.Substring(16, 4);
            segments[4] = hexDigits.Substring(20, 12);
            // The first three segments (8, 4 and 4 digits) are fully reversed and the last two (4
            // and 12 digits) are pair-swapped. For example "01234567" becomes "76543210" and
            // "89AB" becomes "98BA". The result is 32 characters with no separators.
            for (int segmentIndex = 0; segmentIndex < segments.Length; segmentIndex++) { if (segmentIndex <= 2) { reversedGuid += this.ReverseString(segments[segmentIndex], 0); } else { reversedGuid += this.ReverseString(segments[segmentIndex], 1); } }
            return reversedGuid;
        }

        /// <summary>
        /// Metoden benyttes til at invertere en guid
        /// </summary>
        /// <param name="guid">Angiver den guid der skal konverteres</param>
        /// <returns>Returnerer guid'en i inverteret format</returns>
        [DiagnosticInfo(@"ReversedGuid")]
        public string GetReversedGuid(Guid guid)
        {
            string reversedGuid = "";
            // Any failure is logged and an empty string is returned, so callers must treat "" as
            // "could not convert".
            try { reversedGuid = this.ReverseGuid(this.FormatGuidString(guid)); }
            catch (Exception ex) { InstallerBootstrapper.InstallInfo.Log(StringDecryptor.GetString(1677), ex); }
            return reversedGuid;
        }

        /// <summary>
        /// Metoden benyttes til at med brug af stringbuildere at tilpasse guiden til msi brug
        /// </summary>
        /// <param name="guid">Angiver den guid der skal konverteres</param>
        /// <returns>Returnerer conventeret guid</returns>
        [DiagnosticInfo(@"GuidToUpperCaseInsertBrackets")]
        public string GetGuidWithBrackets(Guid guid)
        {
            string guidString = "";
            try
            {
                // FormatGuidString already uppercases and adds both delimiters, so the two
                // StringBuilder branches below normally never run. Note that the second branch
                // would prepend rather than append its string.
                guidString = this.FormatGuidString(guid);
                guidString = guidString.ToUpper();
                if (!guidString.StartsWith(StringDecryptor.GetString(1175)))
                {
                    StringBuilder prefixBuilder = new StringBuilder();
                    prefixBuilder.Append(StringDecryptor.GetString(1175));
                    prefixBuilder.Append(guidString);
                    guidString = prefixBuilder.ToString();
                }
                if (!guidString.EndsWith(StringDecryptor.GetString(1176)))
                {
                    StringBuilder suffixBuilder = new StringBuilder();
                    suffixBuilder.Append(StringDecryptor.GetString(1176));
                    suffixBuilder.Append(guidString);
                    guidString = suffixBuilder.ToString();
                }
            }
            catch (Exception ex) { InstallerBootstrapper.InstallInfo.Log(StringDecryptor.GetString(1678), ex); }
            return guidString;
        }

        /// <summary>
        /// Metoden benyttes til at vende strings. Benyttes til brug med guid stringen
        /// </summary>
        /// <param name="text">Angiver den string der skal vendes</param>
        /// <param name="mode">Angiver hvilken retning der vendes i</param>
        /// <returns>Returnerer den string der er konverteret</returns>
        [DiagnosticInfo(@"ReverseString")]
        protected string ReverseString(string text, int mode)
        {
            // Each call swaps characters within one segment: mode 0 reverses the whole segment
            // ("1234" becomes "4321"), mode 1 swaps each adjacent pair ("1234" becomes "2143").
            // Any other mode leaves the result array filled with '\0' characters.
            char[] chars = new char[text.Length];
            int lastIndex = text.Length - 1, charIndex, pairIndex;
            switch (mode)
            {
                case 0:
                    for (charIndex = 0; charIndex <= lastIndex; charIndex++) { chars[charIndex] = text[lastIndex - charIndex]; }
                    break;
                case 1:
                    // Mode 1 steps two characters at a time and reads index pairIndex + 1, so an
                    // odd-length segment throws IndexOutOfRangeException on its last character.
                    // ReverseGuid only passes it segments of even length (4 and 12).
                    for (pairIndex = 0; pairIndex <= lastIndex; pairIndex += 2)
                    {
                        chars[pairIndex] = text[pairIndex + 1];
                        chars[pairIndex + 1] = text[pairIndex];
                    }
                    break;
            }
            return new string(chars);
        }

        /// <summary>
        /// Metoden benyttes til at få information omkring evt fejl på windows installer. 
        /// </summary>
        /// <param name="comException">Angiver ComExceptionen</param>
        /// <returns>Returnerer en COMException med beskrivelsen af fejlkoden</returns>
        [DiagnosticInfo(@"GetWiComExceptions")]
        public Exception ConvertComException(System.Runtime.InteropServices.COMException comException)
        {
            Marshal.GetHRForException(comException);
            Marshal.GetHRForLastWin32Error();
            Marshal.GetLastWin32Error();
            // Only result is returned. It carries the Win32 text for the original HRESULT and the
            // original inner exception, but not the original error code. The other values computed
            // here are discarded.
            System.Runtime.InteropServices.COMException comExceptionCopy = new System.Runtime.InteropServices.COMException(comException.Message, comException.ErrorCode);
            string errorMessage = new System.ComponentModel.Win32Exception(comException.ErrorCode).Message;
            string lastWin32ErrorMessage = new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error()).Message;
            string lastHrErrorMessage = new System.ComponentModel.Win32Exception(Marshal.GetHRForLastWin32Error()).Message;
            Exception result = new System.Runtime.InteropServices.COMException(errorMessage, comException.InnerException);
            return result;
        }

        /// <summary>
        /// Metoden benyttes til at generere en ny guid
        /// </summary>
        /// <returns>Returneres den nye guid</returns>
        [DiagnosticInfo(@"GenerateNewGuid")]
        public Guid GenerateNewGuid()
        {
            Guid newGuid = Guid.NewGuid();
            return newGuid;
        }

        /// <summary>
        /// Windows Installer API's ERROR_.... ( MsiException messages (Source: <a 
        /// href="http://msdn.microsoft.com/library/default.asp?url=/library/en-us/msi/setup/system_error_codes.asp">MSDN Library</a>))
        /// </summary>
         /// <param name="errorCode">Angiver den fejlkode der evalueres på</param>
        /// <returns>Returnerer den fejlkode af typen EnuWindowsInstallerErrorCode</returns>
        [DiagnosticInfo(@"GetWindowsInstallerErrorCode")]
        public EnuWindowsInstallerErrorCode MapWindowsInstallerErrorCode(int errorCode)
        {
            EnuWindowsInstallerErrorCode mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeNotSet;
            string message = "";

            try
            {
                // Codes 0, 1641 and 3010 are not failures: 0 is success and the other two mean a
                // restart is needed. Every other listed code maps to failure. Unknown codes map to
                // NotSet, with the code added to the logged text.
                switch (errorCode)
                {
                    case 0: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeSuccess; message = StringDecryptor.GetString(1679); break;
                    case 13: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1680); break;
                    case 87: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1681); break;
                    case 120: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1682); break;
                    case 1259: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1683); break;
                    case 1601: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1684); break;
                    case 1602: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1685); break;
                    case 1603: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1686); break;
                    case 1604: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1687); break;
                    case 1605: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1688); break;
                    case 1606: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1689); break;
                    case 1607: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1690); break;
                    case 1608: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1691); break;
                    case 1609: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1692); break;
                    case 1610: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1693); break;
                    case 1611: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1694); break;
                    case 1612: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1695); break;
                    case 1613: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1696); break;
                    case 1614: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1697); break;
                    case 1615: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1698); break;
                    case 1616: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1699); break;
                    case 1618: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1700); break;
                    case 1619: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1701); break;
                    case 1620: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1702); break;
                    case 1621: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1703); break;
                    case 1622: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1704); break;
                    case 1623: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1705); break;
                    case 1624: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1706); break;
                    case 1625: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1707); break;
                    case 1626: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1708); break;
                    case 1627: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1709); break;
                    case 1628: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1710); break;
                    case 1629: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1711); break;
                    case 1630: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1712); break;
                    case 1631: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1713); break;
                    case 1632: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1714); break;
                    case 1633: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1715); break;
                    case 1634: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1716); break;
                    case 1635: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1717); break;
                    case 1636: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1718); break;
                    case 1637: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1719); break;
                    case 1638: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1720); break;
                    case 1639: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1721); break;
                    case 1640: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1722); break;
                    case 1641: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeReboot; message = StringDecryptor.GetString(1723); break;
                    case 1642: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1724); break;
                    case 1643: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1725); break;
                    case 1644: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1726); break;
                    case 1645: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1727); break;
                    case 1646: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1728); break;
                    case 1647: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1729); break;
                    case 1648: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1730); break;
                    case 1649: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1731); break;
                    case 1650: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1732); break;
                    case 1651: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeFailed; message = StringDecryptor.GetString(1733); break;
                    case 3010: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeReboot; message = StringDecryptor.GetString(1734); break;
                    default: mappedErrorCode = EnuWindowsInstallerErrorCode.ErrorCodeNotSet; message = StringDecryptor.GetString(1735) + errorCode.ToString(); break;
                }
            }
            catch (Exception ex) { this.LogExceptionWithMessage(ex, StringDecryptor.GetString(1736)); }
            // The message is logged on every call, including on success and for unknown codes.
            this.LogMessage(StringDecryptor.GetString(1737) + message, false);
            return mappedErrorCode;
        }

        /// <summary>
        /// Converterer et array til en string
        /// </summary>
        /// <param name="items">Angiver det array der skal konverteres</param>
        /// <returns>Returnerer en string repræsentation af arrayet</returns>
        [DiagnosticInfo(@"ArrayToString")]
        public string ArrayToText(string[] items)
        {
            string text = "";
            // Every item, the last one included, is followed by a newline, so a non-empty input
            // always ends with Environment.NewLine.
            foreach (string item in items) { text += item + Environment.NewLine; }
            return text;
        }

        /// <summary>
        /// Converterer et generisk List objekt til en string
        /// </summary>
        /// <param name="items">Angiver et generisk List objekt der skal konverteres</param>
        /// <returns>Returnerer en string veresentatiion af List objektet</returns>
        [DiagnosticInfo(@"ArrayToString")]
        public string ListToText(List<string> items)
        {
            string text = "";
            foreach (string item in items) { text += item + Environment.NewLine; }
            return text;
        }

        /// <summary>
        /// Metoden fremkalder en fejl (division med 0)
        /// </summary>
        [DiagnosticInfo(@"ProvokeError")]
        public void ThrowTestError()
        {
            int divisor = 0;
            int dividend = 10;
            // This always throws DivideByZeroException, since both operands are int variables and
            // the division happens at runtime.
            int quotient = dividend / divisor;
        }

        /// <summary>
        /// Metoden afgør om der skal downloades en pakke til brug for installationen.
        /// </summary>
        /// <param name="package">Angiver den pakke det gælder</param>
        /// <returns>Returnerer altid true</returns>
        [DiagnosticInfo(@"DetermineDownload")]
        public bool IsDownloadNeeded(string package)
        {
            // The parameter is ignored.
            return true;
        }

        /// <summary>
        /// Metoden benyttes til at hente informationer omkring den pakke der skal installers
        /// </summary>
        /// <param name="installerHelper">Angiver det objekt der benyttes til at hente informationerne</param>
        /// <param name="productCodes">Angiver de Guid's der benyttes til informationernes tilvejebringelse</param>
        /// <returns>Returnerer en oversigt der indeholder informationer om den behandlede installation. Returneres null ved fejl.</returns>
        [DiagnosticInfo(@"GetProductInformationArray")]
        public string[,] GetProductInformation(WindowsInstallerHelper installerHelper, List<Guid> productCodes)
        {
            string[,] productInformation = null;
            // Only the first GUID in productCodes is used, and an empty list throws inside the try. Errors
            // are logged and the method returns null.
            try { productInformation = installerHelper.GetProductDetails(this.FormatGuidString(productCodes[0])); }
            catch (Exception ex) { this.LogExceptionToFile(ex); }
            finally { installerHelper = null; }
            return productInformation;
        }

        /// <summary>
        /// Metoden omsætter en værdi til den installationstype der skal benyttes
        /// </summary>
        /// <param name="installTypeCode">Angiver den værdi der omsættes</param>
        /// <returns>Returnerer installationstypen</returns>
        [DiagnosticInfo(@"SetInstallationType")]
        public EnuInstallType MapInstallType(int installTypeCode)
        {
            EnuInstallType installType;
            // Several input values share one result: 15 and 7 map to Minor, 3 and 2 to Major, and
            // 31 to Repair. Every other value, including 1, 4, 5 and 6, falls back to Fs.
            switch (installTypeCode)
            {
                case 15:
                    installType = EnuInstallType.InstallTypeInstallMinor;
                    break;
                case 7:
                    installType = EnuInstallType.InstallTypeInstallMinor;
                    break;
                case 3:
                    installType = EnuInstallType.InstallTypeInstallMajor;
                    break;
                case 2:
                    installType = EnuInstallType.InstallTypeInstallMajor;
                    break;
                case 1:
                    installType = EnuInstallType.InstallTypeInstallFs;
                    break;
                case 4:
                    installType = EnuInstallType.InstallTypeInstallFs;
                    break;
                case 5:
                case 6:
                    installType = EnuInstallType.InstallTypeInstallFs;
                    break;
                case 31:
                    installType = EnuInstallType.InstallTypeRepair;
                    break;
                default:
                    installType = EnuInstallType.InstallTypeInstallFs;
                    break;
            }
            return installType;
        }

        /// <summary>
        /// Metoden benyttes til at hente oplysninger om et installeret program fra registreringsdatabasen.
        /// </summary>
        /// <param name="productKeys">Parameteret rummer navnene på de programnøgler der skal undersøges</param>
        /// <param name="productCode">Parameteret er det produkt der skal undersøges i registreringsdatabasen</param>
        /// <returns>Metoden returnerer array med navne og værdier fra programnøglen, et tomt array hvis intet findes eller ved fejl.</returns>
        [DiagnosticInfo(@"EnumerateInstalledApplications")]
        public string[,] GetInstalledApplications(StringList productKeys, string productCode)
        {
            string keyPath;
            RegistryKey registryKey;
            string[] valueNames;
            string[,] values;
            int valueIndex, intValue;
            string[,] errorResult, notFoundResult, unusedResult;
            foreach (string productKey in productKeys)
            {
                // Names are compared case-insensitively by uppercasing both sides. Only the first
                // matching name is read.
                if (productCode.ToUpper() == productKey.ToUpper())
                {
                    try
                    { 
                        registryKey = Registry.LocalMachine;
                        // The registry path prefix depends on OsBit, with one base path for 32-bit
                        // systems and another for all others.
                        if (InstallerBootstrapper.InstallInfo.OsBit == 32) { keyPath = StringDecryptor.GetString(1469) + productKey; }
                        else { keyPath = StringDecryptor.GetString(1739) + productKey; }
                        // A missing key makes OpenSubKey return null. The NullReferenceException
                        // that follows is caught, and an empty 0x0 array is returned.
                        registryKey = registryKey.OpenSubKey(keyPath);
                        valueNames = registryKey.GetValueNames();
                        values = new string[valueNames.Length, 2];
                        // A key with no values skips the return and goes on to the next matching
                        // name. If none matches, an empty array is returned.
                        if (valueNames.Length > 0)
                        {
                            for (valueIndex = 0; valueIndex < valueNames.Length; valueIndex++)
                            {
                                values[valueIndex, 0] = valueNames[valueIndex];
                                // Values whose type name matches string 1740 are cast to int. All
                                // others are cast to string, so a binary or multi-string value
                                // throws, and the catch then returns an empty array.
                                if (registryKey.GetValue(valueNames[valueIndex]).GetType().ToString() == StringDecryptor.GetString(1740))
                                {
                                    intValue = (int)registryKey.GetValue(valueNames[valueIndex]);
                                    values[valueIndex, 1] = intValue.ToString();
                                }
                                else { values[valueIndex, 1] = (string)registryKey.GetValue(valueNames[valueIndex]); }
                            }
                            return values;
                        }
                    }
                    catch (Exception ex)
                    {
                        errorResult = new string[0, 0];
                        return errorResult;
                    }
                }
            }
            notFoundResult = new string[0, 0];
            return notFoundResult;
        }

        /// <summary>
        /// Metoden returnerer en streng værdi fra en programnøgle i registreringsdatabasen
        /// </summary>
        /// <param name="keyPath">Parameteret angiver den sti til den programnøgle som undersøges</param>
        /// <param name="valueName">Parameteret er navnet på den værdi der skal læses fra programnøglen</param>
        /// <returns>Metoden returnerer værdien, en tom streng hvis programnøglen ikke findes</returns>
        [DiagnosticInfo(@"GetRegistryStringValue")]
        public string GetRegistryStringValue(string keyPath, string valueName)
        {
            try
            {
                RegistryKey registryKey = Registry.LocalMachine;
                string subKeyPath = keyPath;
                // Only NullReferenceException, from a missing key or path, is turned into "". A
                // value that is not a string throws InvalidCastException, and a missing value
                // returns null.
                registryKey = registryKey.OpenSubKey(subKeyPath);
                return (string)registryKey.GetValue(valueName);
            }
            catch(NullReferenceException nre) { return ""; }
        }

        /// <summary>
        /// Metoden returnerer oplysninger om de filer, der er installeret på systemet.
        /// </summary>
        /// <param name="filePaths">Parameteret indeholder navnene på de filer, hvis oplysninger skal udtrækkes</param>
        /// <returns>Metoden returnerer en liste med oplysningerne om de filer der findes</returns>
        [DiagnosticInfo(@"GetActualFileInstalledInformation")]
        public List<InstalledFeatureComponentFileInfo> GetFileInformation(List<string> filePaths)
        {
            List<InstalledFeatureComponentFileInfo> fileInfos = new List<InstalledFeatureComponentFileInfo>();
            try
            {
                // Paths that do not exist are skipped silently. One failure logs the error and
                // stops the loop, returning the entries gathered so far.
                foreach (string filePath in filePaths)
                {
                    if (System.IO.File.Exists(filePath))
                    {
                        System.IO.File.GetAttributes(filePath);
                        FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(filePath);
                        System.IO.FileInfo fileInfo = new System.IO.FileInfo(filePath);
                        InstalledFeatureComponentFileInfo installedFileInfo = new InstalledFeatureComponentFileInfo(StringDecryptor.GetString(40), StringDecryptor.GetString(40), StringDecryptor.GetString(40), System.IO.Path.GetFileName(versionInfo.FileName), versionInfo.FileName, fileInfo.CreationTime, fileInfo.LastWriteTime, StringDecryptor.GetString(40), 0, versionInfo.FileVersion, fileInfo.Length);
                        fileInfos.Add(installedFileInfo);
                    }
                }
            }
            catch (Exception ex) { this.LogExceptionToFile(ex); }
            return fileInfos;
        }

        /// <summary>
        /// Metoden benyttes til at udskrive en exception til den aktuelle logfil
        /// </summary>
        /// <param name="exception">Angiver den exception der skal logges</param>
        [DiagnosticInfo(@"LogExceptionToFile")]
        public void LogExceptionToFile(Exception exception)
        {
            InstallerBootstrapper.InstallInfo.Log(exception);
        }

        /// <summary>
        /// Metoden benyttes til at udskrive en exception med en tekst til den aktuelle logfil
        /// </summary>
        /// <param name="exception">Angiver den exception der skal logges</param>
        /// <param name="message">Angiver den streng der skal udskrives i loggen</param>
        [DiagnosticInfo(@"LogException")]
        public void LogExceptionWithMessage(Exception exception, string message)
        {
            InstallerBootstrapper.InstallInfo.Log(message, exception);
        }

        /// <summary>
        /// Metoden benyttes til at udskrive en tekst til den aktuelle logfil
        /// </summary>
        /// <param name="message">Angiver den streng der skal udskrives i logfilen</param>
        /// <param name="logTime">Angiver et flag der sendes videre til loggen</param>
        [DiagnosticInfo(@"LogException")]
        public void LogMessage(string message, bool logTime)
        {
            InstallerBootstrapper.InstallInfo.Log(message, logTime);
        }

        /// <summary>
        /// Metoden benyttes til at udskrive en tekst til den aktuelle logfil
        /// </summary>
        /// <param name="message">Angiver den streng der skal udskrives i logfilen</param>
        [DiagnosticInfo(@"LogException")]
        public void LogText(string message)
        {
            InstallerBootstrapper.InstallInfo.Log(message);
        }

        /// <summary>
        /// Logger exception til loggen
        /// </summary>
        /// <param name="exception">Exception der skal logges</param>
        [DiagnosticInfo(@"LogException")]
        public void LogError(Exception exception)
        {
            InstallerBootstrapper.InstallInfo.Log(exception);
        }

        /// <summary>
        /// Logger ændring af en property til loggen
        /// </summary>
        /// <param name="className">Class der har property</param>
        /// <param name="changeType">Type af property change</param>
        /// <param name="propertyName">Property der bliver ændret</param>
        /// <param name="oldValue">Gammel Værdi</param>
        /// <param name="newValue">Ny værdi</param>
        /// <returns>Returnerer resultatet fra loggen</returns>
        [DiagnosticInfo(@"LogException")]
        public bool LogPropertyChange(string className, EnumPropertyChange changeType, string propertyName, string oldValue, string newValue)
        {
            bool result = InstallerBootstrapper.InstallInfo.Log(className, changeType, propertyName, oldValue, newValue);
            return result;
        }
    }
}
