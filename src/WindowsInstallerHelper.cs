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
        /// <param name="j">Angiver den msi pakke der skal behandles</param>
        /// <param name="k">Angiver den måde msi pakken skal åbnes på</param>
        [DiagnosticInfo(@"InitClass")]
        void Initialize(string j, MsiOpenDatabaseMode k)
        {
            // The path is stored and logged before the installer and database are opened, so it is
            // recorded even if opening fails and throws.
            MsiFilePath = j;
            this.TryCreateInstaller(out InstallerValue);
            this.TryOpenDatabase(InstallerValue, j, out DatabaseValue, k);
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
        /// <param name="j">Angiver det windows installer-objekt der skal benyttes til installationen</param>
        /// <returns>true, hvis der lykkedes at åbne et windows installer-objekt, false hvis operationen mislykkedes</returns>
        [DiagnosticInfo(@"GetWindowsInstallerObject")]
        bool TryCreateInstaller(out Installer j)
        {
            // Every failure, including a null ProgID type, is turned into
            // InstallerCantCreateWindowsInstallerException. In practice the false return value is
            // never reached, because either an exception is thrown or the object is non-null.
            try { j = CreateInstaller(); }
            catch (Exception k)
            {
                j = null;
                throw new InstallerCantCreateWindowsInstallerException();
            }
            return !(j == null);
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
            catch (System.Runtime.InteropServices.COMException j) { throw new IxriLin.InstallerCantCreateWindowsInstallerException(); }
            catch (NotImplementedException) { return new Installer(); }
        }

         /// <summary>
        /// Forsøger at frigøre det windows installer objekt der er åbnet. Metoden returnere true, hvis det lykkedes at frigøre Microsoft Windows Installeren.
        /// </summary>
        /// <returns>true, hvis alt gik fint, false hvis alt gik galt</returns>
        [DiagnosticInfo(@"ReleaseWindowsInstallerCoMobject")]
        public bool ReleaseComObject(object j)
        {
            bool k = false;
            try
            {
                // This drops the runtime wrapper's reference count. Setting the local j to null
                // has no effect on the caller's reference. The forced GC.Collect lets any other
                // wrappers release their COM objects promptly. Any failure is swallowed and false
                // is returned.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(j);
                j = null;
                System.GC.Collect();
                k = true;
            }
            catch (Exception m) { }
            return k;
        }

         /// <summary>
        /// Returnerer stien til den cachede msi fil for det angivne produkt.
        /// Hvis ikke filen findes returneres null
        /// </summary>
        /// <param name="j">Angiver det produkt hvis msi pakke der søges</param>
        /// <returns>Returnerer stien til den cachede msi fil, null hvis filen ikke findes, en tom streng ved evt fejl</returns>
        [DiagnosticInfo(@"GetFilePathToChachedMsi")]
        public string GetCachedMsiPath(string j)
        {
            string k;
            try
            {
                k = this.GetProductInfo(StringDecryptor.GetString(1650), j);
                // If the product is unknown to the installer, the lookup throws and "" is
                // returned. A known product whose cached file is missing returns null. Callers
                // must tell these two apart.
                if (!File.Exists(k)) { k = null; }
            }
            catch (Exception m) { k = StringDecryptor.GetString(40); }
            return k;
        }

         /// <summary>
        /// Metoden benyttes til at åbne den Windows Installer database der skal arbejdes på. Metoden returnere true, hvis der lykkedes at åbne den Windows Installer database der skal arbejdes med.
        /// </summary>
        /// <param name="j">Angiver den Windows Installer der skal benyttes til at åbne Windows Installer database</param>
        /// <param name="k">Angiver den fulde sti til den Windows Installer database der skal åbnes</param>
        /// <param name="l">Angiver den Windows Installer database der er åbnet</param>
        /// <param name="m">Angiver den måde Windows Installer databasen bliver åbnet filen</param>
        /// <returns>true, hvis Windows Installer databasen blev åbnet, false hvis databasen ikke kunne åbnes</returns>
        [DiagnosticInfo(@"OpenWindowsInstallerDataBase")]
        bool TryOpenDatabase(Installer j, string k, out Database l, MsiOpenDatabaseMode m)
        {
            try { l = this.OpenDatabase(j, k, m); }
            catch (InstallerOpenDataBaseException n) { throw new InstallerOpenDataBaseException(n); }
            return !(l == null);
        }

         /// <summary>
        /// Funktionsmetoden benyttes til at åbne den Windows Installer database der skal bearbejdes
        /// </summary>
        /// <param name="j">Angiver den Windows Installer der skal benyttes til at åbne den Windows Installer database, der skal bearbejdes</param>
        /// <param name="k">Angiver den fulde sti til den Windows Installer database, der skal bearbejdes</param>
        /// <param name="l">Angiver den måde Windows Installer databasen bliver åbnet på</param>
        /// <returns>Returnerer den msi Windows Installer database, der skal bearbejdes. Metoden fejler med en fejl af typen WindowsInstaller, ved evt fejl under åbning af filen</returns>
        [DiagnosticInfo(@"OpenMsiDatabase")]
        public Database OpenDatabase(Installer j, string k, MsiOpenDatabaseMode l)
        {
            Database m;
            if (System.IO.File.Exists(k))
            {
                // The file's existence is checked first so that a missing package raises
                // InstallerFileNotFoundException, not a generic open error. The mode is boxed to
                // object because the COM method takes a variant.
                try { m = j.OpenDatabase(k, (object)l); }
                catch (Exception n) { throw new InstallerOpenDataBaseException(n); }
            }
            else { throw new InstallerFileNotFoundException(k); }
            return m;
        }

         /// <summary>
        /// Metoden benyttes til at gemme ændringerne i den msi fil der er den database der arbejdes på. Hvis der lykkedes at gennemføre changes til den fil der er knyttet til den windows installer database der benyttes, reurneres true, hvis der ikke lykkedes at gemme ændringerne, som der foretages i den msi fil der arbejdes på, returneres false
        /// </summary>
        /// <param name="j">Angiver den database der arbejdes med.</param>
        /// <returns>Hvis der lykkedes at gennemføre changes til den fil der er knyttet til den windows installer database der benyttes, reurneres true, hvis der ikke lykkedes at gemme ændringerne returneres false</returns>
        [DiagnosticInfo(@"CommitChangesToDatabase")]
        public bool CommitDatabase(WindowsInstaller.Database j)
        {
            bool k = false;
            // Commit failures are swallowed and the method returns false. A database opened
            // read-only cannot commit, so it always gives false here.
            try { j.Commit(); k = true; }
            catch (Exception m) { }
            return k;
        }

         /// <summary>
        /// Metoden benyttes til at åbne og udføre en forespørgsel mod msi databasen
        /// </summary>
        /// <param name="j">Angiver den WindowsInstaller database der forespørges</param>
        /// <param name="k">Angiver den forespørgsel der skal udføres</param>
        /// <returns>Returnerer den udførte forespørgsel, null ved fejl</returns>
        [DiagnosticInfo(@"QueryMsiDatabase")]
        public WindowsInstaller.View OpenAndExecuteView(Database j, string k)
        {
            try
            {
                // The view must be executed before Fetch is called. Any failure, such as bad SQL,
                // an unknown table or a null database, yields null rather than an exception.
                // Callers that use the result without checking for null will then hit a
                // NullReferenceException.
                WindowsInstaller.View l = j.OpenView(k);
                l.Execute(null);
                return l;
            }
            catch { return null; }
        }

         /// <summary>
        /// Metoden benyttes til at indhente tabelmetadata i den pågældende query (det er en ændring af den efterspurgte database der indeholdes i View objektet)
        /// </summary>
        /// <param name="j">Angiver den WindowsInstaller forespørgsel der behandles</param>
        /// <param name="k">Angiver det generiske List objekt som informationerne skal lægges ind i</param>
        /// <param name="l">Angiver den MsiColumnInfo som efterspørges akutelt</param>
        [DiagnosticInfo(@"QueryViewRecordGetTableInfoMsiColumnInfo")]
        public void FillColumnNames(WindowsInstaller.View j, List<string> k, MsiColumnInfo l)
        {
            // Column info fields are 1-based, so the loop runs from 1 to FieldCount inclusive.
            Record m = j.get_ColumnInfo(l);
            if (m.FieldCount != 0) { for (int n = 1; n <= m.FieldCount; n++) { k.Add(m.get_StringData(n)); } }
        }

         /// <summary>
        /// Metoden benyttes til at indhente tabelmetadata i den pågældende query (det er en ændring af den efterspurgte database der indeholdes i View objektet). Metoden indsætter alle informationer i et array som returneres til kaldende funktion
        /// </summary>
        /// <param name="j">Angiver den WindowsInstaller forespørgsel der behandles</param>
        /// <param name="k">Angiver den MsiColumnInfo som efterspørges akutelt</param>
        /// <returns>Metoden returnerer indhold fra den forespurgte tabel i msi, null hvis der ingen felter er</returns>
        [DiagnosticInfo(@"QueryViewRecordGetTableInfoMsiColumnInfo")]
        public string[] GetColumnNames(WindowsInstaller.View j, MsiColumnInfo k)
        {
            // If there are no fields the method returns null instead of an empty array.
            Record m = j.get_ColumnInfo(k);
            if (m.FieldCount != 0)
            {
                string[] n = new string[m.FieldCount];
                for (int r = 1; r <= m.FieldCount; r++) { n[r - 1] = m.get_StringData(r); }
                return n;
            }
            return null;
        }

         /// <summary>
        /// Metoden benyttes til at indhente antal felter i den pågældende query i den pågældende WindowsInstaller tabel
        /// </summary>
        /// <param name="j">Angiver den WindowsInstaller forespørgsel der behandles</param>
        /// <param name="k">Angiver den MsiColumnInfo som efterspørges akutelt</param>
        /// <returns>Metoden returnerer antal felter i den forespurgte query i den tabel der forespørges akutalt</returns>
        [DiagnosticInfo(@"GetTableFieldCountMsiColumnInfo")]
        public int GetFieldCount(WindowsInstaller.View j, MsiColumnInfo k)
        {
            Record l = j.get_ColumnInfo(k);
            return l.FieldCount;
        }

         /// <summary>
        /// Metoden benyttes til at indhente feltnavne og felttyper i den pågældende query
        /// </summary>
        /// <param name="j">Angiver den WindowsInstaller forespørgsel der behandles</param>
        [DiagnosticInfo(@"GetTableMetaData")]
        public void LoadTableMetaData(WindowsInstaller.View j)
        {
            // Both lists are local and dropped when the method returns, so the call has no effect
            // that the caller can see.
            List<string> k = new List<string>();
            List<string> l = new List<string>();
            this.FillColumnNames(j, k, MsiColumnInfo.msiColumnInfoNames);
            this.FillColumnNames(j, l, MsiColumnInfo.msiColumnInfoTypes);
        }

         /// <summary>
        /// Metoden benyttes til at hente den næste record ud fra en view i WindowsInstaller databasen og returnere dens feltværdier i en String array.
        /// </summary>
        /// <param name="j">Angiver en WindowsInstaller query</param>
        /// <param name="k">Angiver det antal felter der returneres 1 = alle andet der angives returneres kun det bestemte felt</param>
        /// <param name="l">Angiver det felt hvis værdi returneres, når k ikke er 1</param>
        /// <returns>Returnerer feltværdierne fra den hentede record</returns>
        [DiagnosticInfo(@"QueryViewRecord")]
        public string[] FetchRecordValues(WindowsInstaller.View j, int k, int l)
        {
            // Fetch returns null once the view has no more rows, and m.FieldCount then throws.
            // This method assumes at least one row is left.
            Record m = j.Fetch();
            // Only the value 1 means "all fields". Any other value returns a single-element array
            // holding field l.
            if (k == 1)
            {
                string[] n = new string[m.FieldCount];
                for (int r = 1; r <= n.Length; r++) { n[r - 1] = m.get_StringData(r); }
                return n;
            }
            else
            {
                string[] s = new string[1];
                s[0] = m.get_StringData(l);
                return s;
            }
        }

         /// <summary>
        /// Metoden benyttes til at hente den næste record ud fra en view i WindowsInstaller databasen og returnere værdien af et bestemt felt i en String.
        /// </summary>
        /// <param name="j">Angiver en WindowsInstaller query</param>
        /// <param name="k">Angiver det pågældende felt i den efterspurgte record, hvers indhold der returneres</param>
        /// <returns>Returnerer værdien af det efterspurgte felt</returns>
        [DiagnosticInfo(@"QueryViewRecord")]
        public string FetchFieldValue(WindowsInstaller.View j, int k)
        {
            string l = "";
            Record m = j.Fetch();
            // A null view throws above; an exhausted view returns the empty string.
            if (m != null) { l = m.get_StringData(k); }
            return l;
        }

        /// <summary>
        /// Metoden benyttes til at hente en bestemt record ud fra en view i WindowsInstaller databasen. Der hentes indtil en bestemt værdi findes i angivert felt og recorden returneres
        /// </summary>
        /// <param name="j">Angiver en WindowsInstaller query</param>
        /// <param name="k">Angiver den værdi der skal findes i en bestemt record. Når recorden findes returneres den, ellers returneres null</param>
        /// <param name="l">Angiver det felt der søges i</param>
        /// <returns>Returnerer den record der søges</returns>
        [DiagnosticInfo(@"QueryViewRecord")]
        public Record FindRecordByValue(WindowsInstaller.View j, string k, int l)
        {
            try
            {
                Record m = j.Fetch();
                // Fetch returns null after the last row, so the loop ends there. A miss returns
                // that null, and callers that dereference the result straight away will throw.
                while (m != null) { if (m.get_StringData(l) == k) { return m; } m = j.Fetch(); }
                return m;
            }
            catch (Exception n) { throw new InstallerUpdateDatabaseException(n); }
        }

        /// <summary>
        /// Metoden benyttes til at hente den første record fra en forespørgsel i WindowsInstaller databasen og returnere dens feltværdier i en String array.
        /// </summary>
        /// <param name="j">Angiver WindowsInstaller databasen</param>
        /// <param name="k">Angiver den forespørgsel der skal være baggrund for informationerne</param>
        /// <param name="l">Benyttes ikke</param>
        /// <param name="m">Angiver et felt i recorden</param>
        /// <returns>Returnerer feltværdierne fra den fundne record</returns>
        [DiagnosticInfo(@"GetRecordFromTable")]
        public string[] GetTableRecordValues(Database j, string k, int l, int m)
        {
            // Parameter l is not used. OpenAndExecuteView may return null on a bad query, and the
            // fetch below then throws.
            View n = this.OpenAndExecuteView(j, k);
            string[] r = this.FetchRecordValues(n, 1, m);
            return r;
        }

        /// <summary>
        /// Metoden benyttes til at hente den første record fra en forespørgsel i WindowsInstaller databasen og returnere værdien af et bestemt felt i en String.
        /// </summary>
        /// <param name="j">Angiver WindowsInstaller databasen</param>
        /// <param name="k">Angiver den forespørgsel der skal være baggrund for informationerne</param>
        /// <param name="l">Angiver det felt hvis værdi returneres</param>
        /// <returns>Returnerer den værdi der søges i den tabel som der leves op til forespørgslen</returns>
        [DiagnosticInfo(@"GetRecordFromTable")]
        public string GetTableFieldValue(Database j, string k, int l)
        {
            View m = this.OpenAndExecuteView(j, k);
            string n = this.FetchFieldValue(m, l);
            return n;
        }

        /// <summary>
        /// Metoden benyttes til at ændrer én tabelrække i WindowsInstaller databasen.
        /// </summary>
        /// <param name="j">Angiver den åbnede WindowsInstaller</param>
        /// <param name="k">Angiver database</param>
        /// <param name="l">Angiver en WindowsInstaller query</param>
        /// <param name="m">Angiver de nye feltværdier der skrives ind i recorden</param>
        /// <param name="n">Angiver hvordan den msi tabel der opdateres skal opdateres i msi databasen</param>
        /// <param name="r">Angiver det felt der skal findes den record</param>
        /// <param name="s">Angiver den værdi der skal findes i det angivne felt. Findes denne skrives ind</param>
        /// <param name="as">Angiver om databasen commites som rettelse med det samme</param>
        /// <returns>Returnerer 1 hvis det lykkedes at opdatere tabellen</returns>
        [DiagnosticInfo(@"ChangeStoredMsiTableContent")]
        public int ModifyTableRow(Installer j, Database k, WindowsInstaller.View l, string[] m, MsiViewModify n, int r, string s, bool @as)
        {
            int by = 0;
            // The loop stops at the first row whose field r equals s and writes m[0..] into fields
            // 1..m.Length of that row. If no row matches, @do ends as null and is still passed to
            // Modify below.
            Record @do = l.Fetch();
            while (@do != null)
            {
                if (@do.get_StringData(r) == s)
                {
                    // Record fields are 1-based while the array is 0-based, hence ex + 1. m may be
                    // shorter than the record; any fields after it are kept as they were.
                    for (int ex = 0; ex < m.Length; ex++) { @do.set_StringData(ex + 1, m[ex]); }
                    break;
                }
                @do = l.Fetch();
            }
            try
            {
                // Only COMException is converted to InstallerUpdateDatabaseException. Any other
                // exception type propagates unchanged.
                l.Modify(n, @do);
                // Without the commit flag the change stays pending in the open database until
                // CommitDatabase or Commit is called. A read-only database cannot commit.
                if (@as) { k.Commit(); }
                by = 1;
            }
            catch (System.Runtime.InteropServices.COMException @if) { throw new InstallerUpdateDatabaseException(@if); }
            return by;
        }

        /// <summary>
        /// Metoden benyttes til at ændrer én eller flere tabelstandinger i WindowsInstaller databasen. Metoden benyttes til at gøre modifikationen, når man ikke har indkredset flere records.
        /// </summary>
        /// <param name="j">Angiver den åbnede WindowsInstaller database</param>
        /// <param name="k">Angiver en WindowsInstaller query</param>
        /// <param name="l">Angiver den record der skal modificeres</param>
        /// <param name="m">Angiver hvordan den msi tabel der opdateres skal opdateres i msi databasen</param>
        /// <param name="n">Angiver det felt der skal findes den record</param>
        /// <param name="r">Angiver den værdi der skal findes i det angivne felt. Findes denne skrives ind</param>
        /// <param name="s">Angiver om databasen commites som rettelse med det samme</param>
        /// <returns>Returnerer 1 hvis det lykkedes at opdaterer forespørgslen, returneres denne værdi ikke er tabelstanden ikke blevet ændret i forespørgslen</returns>
        [DiagnosticInfo(@"ChangeStoredMsiTableContent")]
        public int ModifyRecord(WindowsInstaller.Database j, WindowsInstaller.View k, Record l, MsiViewModify m, int n, string r, bool s)
        {
            int @as = 0;
            // This is a guard so that Modify runs only on a non-null record that still has value r
            // in field n. Otherwise 0 is returned with no exception and nothing is written.
            if (l != null && (l.get_StringData(n) == r))
            {
                try
                {
                    k.Modify(m, l);
                    if (s) { j.Commit(); }
                    @as = 1;
                }
                catch (System.Runtime.InteropServices.COMException by) { throw new InstallerUpdateDatabaseException(by); }
                return @as;
            }
            return @as;
        }

        /// <summary>
        /// Metoden benyttes til at hente alle records fra en forespørgsel i WindowsInstaller databasen.
        /// </summary>
        /// <param name="j">Angiver den åbnede WindowsInstaller database</param>
        /// <param name="k">Angiver den forespørgsel der skal udføres</param>
        /// <returns>Returnerer de fundne records, en tom liste hvis ingen findes eller ved fejl</returns>
        [DiagnosticInfo(@"GetTableContentFromMsi")]
        public List<Record> GetTableRecords(Database j, string k)
        {
            List<Record> l = new List<Record>();
            try
            {
                View m = this.OpenAndExecuteView(j, k);
                if (m != null)
                {
                    // The first fetch is handled separately so that an empty result gives an empty
                    // list. The loop then adds rows until Fetch returns null. Query errors are
                    // logged, not thrown, so a failure also gives an empty list.
                    Record n = m.Fetch();
                    if (n != null)
                    {
                        l.Add(n);
                        while (n != null)
                        {
                            n = m.Fetch();
                            if (n != null) { l.Add(n); }
                        }
                    }
                }
            }
            catch (Exception r) { this.LogExceptionToFile(r); }
            return l;
        }

        /// <summary>
        /// Metoden benyttes til at finde guids for de components der hører til de angivne features
        /// </summary>
        /// <param name="j">Angiver de msi feature's der skal søges components for</param>
        /// <param name="k">Angiver den msi database der behandles</param>
        /// <returns>Returnerer alle Guid's til de components der hører til de angivne features</returns>
        [DiagnosticInfo(@"GetGuidsOfMsiFeatureComponents")]
        public List<string> GetFeatureComponentGuids(List<string> j, Database k)
        {
            List<string> l = new List<string>();
            List<Record> m;
            // This makes two queries per component: one to list the feature's components, and a
            // second that reads field 1 of the first matching row. If the second query returns no
            // rows, by[0] throws ArgumentOutOfRangeException, which is not caught here.
            for (int n = 0; n < j.Count; n++)
            {
                string r = (StringDecryptor.GetString(1662) + j[n]) + StringDecryptor.GetString(1663);
                m = this.GetTableRecords(k, r);
                for (int s = 0; s < m.Count; s++)
                {
                    // Field 2 of each row from the first query is the key inserted into the second
                    // query.
                    string @as = (StringDecryptor.GetString(1664) + m[s].get_StringData(2)) + StringDecryptor.GetString(1663);
                    List<Record> by = this.GetTableRecords(k, @as);
                    l.Add(by[0].get_StringData(1));
                }
            }
            return l;
        }

        /// <summary>
        /// Metoden benyttes til at finde primærnøglerne i Component tabellen for de angivne features.
        /// </summary>
        /// <param name="j">Angiver alle msi pakke Feature's</param>
        /// <param name="k">Angiver msi pakke databasen</param>
        /// <returns>Returnerer primærnøglerne for de enkelte features components.</returns>
        [DiagnosticInfo(@"GetListOfMSIComponentTablePKs")]
        public List<string> GetComponentTablePrimaryKeys(List<string> j, Database k)
        {
            List<string> l = new List<string>();
            List<Record> m;
            for (int n = 0; n < j.Count; n++)
            {
                string r = (StringDecryptor.GetString(1662) + j[n]) + StringDecryptor.GetString(1663);
                m = this.GetTableRecords(k, r);
                for (int s = 0; s < m.Count; s++)
                {
                    // This is the same two-step walk as GetFeatureComponentGuids, but with a
                    // different second query. It has the same risk: an empty second result makes
                    // by[0] throw.
                    string @as = (StringDecryptor.GetString(1665) + m[s].get_StringData(2)) + StringDecryptor.GetString(1663);
                    List<Record> by = this.GetTableRecords(k, @as);
                    l.Add(by[0].get_StringData(1));
                }
            }
            return l;
        }

        /// <summary>
        /// Metoden benyttes til at finde stien til installationen på maskinen
        /// </summary>
        /// <param name="j">Angiver den åbnede Windows Installer database</param>
        /// <param name="k">Angiver en bestemt component i msi</param>
        /// <param name="l">Angiver den rod stien sammensættes ud fra</param>
        /// <returns>Returnerer en sammensat path til den pågældende installation</returns>
        [DiagnosticInfo(@"GetInstallationPathFromMsi")]
        public string GetInstallationPath(Database j, string k, string l)
        {
            System.Collections.ArrayList m;
            string n = l;
            // Parts are gathered from the component up to the root, so they are reversed to build
            // the path from the root down. On failure m is null and the else branch returns the
            // fallback path.
            if (this.TryGetInstallationPathParts(j, k, l, out m)) { m.Reverse(); }
            // Count >= 0 is always true, so only the null check decides which branch runs.
            if ((m != null) && (m.Count >= 0))
            {
                View s;
                Record @as;
                foreach (string r in m)
                {
                    s = this.OpenAndExecuteView(j, StringDecryptor.GetString(1666));
                    @as = this.FindRecordByValue(s, r, 1);
                    // Each part is looked up again in a freshly opened full view. A name starting
                    // with string 52 is skipped; other names are appended after separator string
                    // 79.
                    if (!@as.get_StringData(3).StartsWith(StringDecryptor.GetString(52))) { n = (n + StringDecryptor.GetString(79)) + @as.get_StringData(3); }
                }
            }
            else { n = StringDecryptor.GetString(1667); }
            return n;
        }

        /// <summary>
        /// Metoden benytes til at finde stien til installationen på maskinen
        /// </summary>
        /// <param name="j">Angiver den åbnede Windows Installer database</param>
        /// <param name="k">Angiver en bestemt component i msi</param>
        /// <param name="l">Angiver den rod søgningen stopper ved</param>
        /// <param name="m">Angiver et array der indkreser alle Componenter der er i den path der leder op til den efterspurgte component</param>
        /// <returns>Returnerer true hvis stien blev fundet, false ved fejl</returns>
        [DiagnosticInfo(@"GetInstallationPathFromMsi")]
        public bool TryGetInstallationPathParts(Database j, string k, string l, out System.Collections.ArrayList m)
        {
            m = new System.Collections.ArrayList();
            try
            {
                // The query built here is never used before n is rebuilt inside the loop. The
                // first lookup uses the full view opened on the next line.
                string n = (StringDecryptor.GetString(1668) + k) + StringDecryptor.GetString(1663);
                View r = this.OpenAndExecuteView(j, StringDecryptor.GetString(1666));
                Record s = this.FindRecordByValue(r, k, 1);
                // This walks up the parent chain: field 1 is the row key, field 2 the parent key
                // and field 3 the name. It stops when the key equals l. If l is never reached,
                // FindRecordByValue eventually returns null. The resulting exception is caught,
                // and m becomes null with false returned.
                while (s.get_StringData(1) != l)
                {
                    // Rows whose name equals string 52 add no path segment but are still walked
                    // through.
                    if (s.get_StringData(3) != StringDecryptor.GetString(52)) { m.Add(s.get_StringData(1)); }
                    n = (StringDecryptor.GetString(1668) + s.get_StringData(2)) + StringDecryptor.GetString(1663);
                    r = this.OpenAndExecuteView(j, n);
                    s = this.FindRecordByValue(r, s.get_StringData(2), 1);
                }
                return true;
            }
            catch { m = null; return false; }
        }

        /// <summary>
        /// Metoden benyttes til at hente navne på de msi feature(s) der kan installeres med denne windows installer pakke
        /// </summary>
        /// <param name="j">Angiver den msi database der behandles</param>
        /// <returns>Returnerer navnene på msi feature's i msi pakken</returns>
        [DiagnosticInfo(@"GetListOfMsiFeaturesAvailable")]
        public List<string> GetAvailableFeatures(Database j)
        {
            List<string> k = new List<string>();
            List<Record> l = this.GetTableRecords(j, StringDecryptor.GetString(1669));
            foreach (Record m in l) { k.Add(m.get_StringData(1)); }
            return k;
        }

        /// <summary>
        /// Metoden benyttes til at hente fil-records for de angivne components
        /// </summary>
        /// <param name="j">Angiver de msi component's der søges efter</param>
        /// <param name="k">Angiver den pågældende database</param>
        /// <returns>Returnerer de fundne records</returns>
        [DiagnosticInfo(@"GetMsiFileTableInformation")]
        public List<Record> GetFileTableRecords(List<string> j, Database k)
        {
            List<Record> l = new List<Record>();
            for (int m = 0; m < j.Count; m++)
            {
                string n = (StringDecryptor.GetString(1670) + j[m]) + StringDecryptor.GetString(1663);
                View r = this.OpenAndExecuteView(k, n);
                Record s = r.Fetch();
                if (s != null)
                {
                    l.Add(s);
                    while (s != null)
                    {
                        s = r.Fetch();
                        if (s != null) { l.Add(s); }
                    }
                }
            }
            return l;
        }

        /// <summary>
        /// Metoden benyttes til at hente den værdi af en bestemt property der er lagt ind i msi pakken den aktuelle property der findes i tabellen Property.
        /// </summary>
        /// <param name="j">Angiver den åbnede database (msi pakke) der benyttes</param>
        /// <param name="k">Angiver den property der skal søges værdi efter</param>
        /// <returns>Returnerer den værdi der skal benyttes til installationen</returns>
        [DiagnosticInfo(@"GetPropertyValueFromMsi")]
        public string GetPropertyValue(Database j, string k)
        {
            string l = (StringDecryptor.GetString(1672) + k) + StringDecryptor.GetString(1663);
            string m = this.GetTableFieldValue(j, l, 2);
            return m;
        }

        /// <summary>
        /// Metoden benyttes til at konvertere Guid'en om til en valid Guid string som en msi database kan benytte (store bogstaver omgivet af krøllede parenteser).
        /// </summary>
        /// <param name="j">Angiver Guid der skal overføres til WindowsInstaller format</param>
        /// <returns>Returnerer en Guid der kan benyttes i forbindelse med WindowsInstaller format</returns>
        [DiagnosticInfo(@"ConvertGuiDtoGuidString")]
        public string FormatGuidString(Guid j)
        {
            // Guid.ToString() with no format gives the "D" form (lowercase, hyphens, no braces),
            // so the braces are added here and the text is uppercased. The StartsWith/EndsWith
            // checks keep the delimiters from being doubled if the string already has them.
            string k = j.ToString().ToUpper();
            if (!k.StartsWith(StringDecryptor.GetString(1175))) { k = StringDecryptor.GetString(1175) + k; }
            if (!k.EndsWith(StringDecryptor.GetString(1176))) { k += StringDecryptor.GetString(1176); }
            return k;
        }

        /// <summary>
        /// Metoden benyttes til at finde sproget ud fra sprog-id'et i en streng
        /// </summary>
        /// <param name="j">Angiver den streng der indeholder sprog-id'et</param>
        /// <returns>Returnerer sproget</returns>
        [DiagnosticInfo(@"GetLanguageIDfromString")]
        static string GetLanguageIdFromString(string j)
        {
            try
            {
                // The four characters taken are those 8 to 5 positions from the end. For a
                // 20-character input that means Substring(12, 4). Inputs shorter than 8 characters
                // make Substring throw, and the catch then returns the fallback string.
                int k = j.Length;
                string l = j.Substring(k - 8, 4);
                return CultureAndLanguage.AvailableLanguages(l, 1);
            }
            catch (Exception m) { return StringDecryptor.GetString(40); }
        }

        /// <summary>
        /// Metoden benyttes til at invertere GUID strengen
        /// </summary>
        /// <param name="j">Angiver den guid streng der skal inverteres</param>
        /// <returns>Returnerer guid strengen i inverteret format</returns>
        [DiagnosticInfo(@"ReverseGuid")]
        string ReverseGuid(string j)
        {
            // The input must be a 32-hex-digit GUID once the three separator strings are removed.
            // A shorter string makes Substring throw. Callers reach this through FormatGuidString,
            // which always yields the full 32 digits plus separators.
            string k = j.Replace(StringDecryptor.GetString(42), "");
            k = k.Replace(StringDecryptor.GetString(1175), "");
            k = k.Replace(StringDecryptor.GetString(1176), "");
            string l = "";
            string[] m = new string[5];
            m[0] = k.Substring(0, 8);
            m[1] = k.Substring(8, 4);
            m[2] = k.Substring(12, 4);
            m[3] = k.Substring(16, 4);
            m[4] = k.Substring(20, 12);
            // The first three segments (8, 4 and 4 digits) are fully reversed and the last two (4
            // and 12 digits) are pair-swapped. For example "01234567" becomes "76543210" and
            // "89AB" becomes "98BA". The result is 32 characters with no separators.
            for (int n = 0; n < m.Length; n++) { if (n <= 2) { l += this.ReverseString(m[n], 0); } else { l += this.ReverseString(m[n], 1); } }
            return l;
        }

        /// <summary>
        /// Metoden benyttes til at invertere en guid
        /// </summary>
        /// <param name="j">Angiver den guid der skal konverteres</param>
        /// <returns>Returnerer guid'en i inverteret format</returns>
        [DiagnosticInfo(@"ReversedGuid")]
        public string GetReversedGuid(Guid j)
        {
            string k = "";
            // Any failure is logged and an empty string is returned, so callers must treat "" as
            // "could not convert".
            try { k = this.ReverseGuid(this.FormatGuidString(j)); }
            catch (Exception l) { InstallerBootstrapper.InstallInfo.Log(StringDecryptor.GetString(1677), l); }
            return k;
        }

        /// <summary>
        /// Metoden benyttes til at med brug af stringbuildere at tilpasse guiden til msi brug
        /// </summary>
        /// <param name="j">Angiver den guid der skal konverteres</param>
        /// <returns>Returnerer conventeret guid</returns>
        [DiagnosticInfo(@"GuidToUpperCaseInsertBrackets")]
        public string GetGuidWithBrackets(Guid j)
        {
            string k = "";
            try
            {
                // FormatGuidString already uppercases and adds both delimiters, so the two
                // StringBuilder branches below normally never run. Note that the second branch
                // would prepend rather than append its string.
                k = this.FormatGuidString(j);
                k = k.ToUpper();
                if (!k.StartsWith(StringDecryptor.GetString(1175)))
                {
                    StringBuilder l = new StringBuilder();
                    l.Append(StringDecryptor.GetString(1175));
                    l.Append(k);
                    k = l.ToString();
                }
                if (!k.EndsWith(StringDecryptor.GetString(1176)))
                {
                    StringBuilder m = new StringBuilder();
                    m.Append(StringDecryptor.GetString(1176));
                    m.Append(k);
                    k = m.ToString();
                }
            }
            catch (Exception n) { InstallerBootstrapper.InstallInfo.Log(StringDecryptor.GetString(1678), n); }
            return k;
        }

        /// <summary>
        /// Metoden benyttes til at vende strings. Benyttes til brug med guid stringen
        /// </summary>
        /// <param name="j">Angiver den string der skal vendes</param>
        /// <param name="k">Angiver hvilken retning der vendes i</param>
        /// <returns>Returnerer den string der er konverteret</returns>
        [DiagnosticInfo(@"ReverseString")]
        protected string ReverseString(string j, int k)
        {
            // Each call swaps characters within one segment: mode 0 reverses the whole segment
            // ("1234" becomes "4321"), mode 1 swaps each adjacent pair ("1234" becomes "2143").
            // Any other mode leaves the result array filled with '\0' characters.
            char[] l = new char[j.Length];
            int m = j.Length - 1, n, r;
            switch (k)
            {
                case 0:
                    for (n = 0; n <= m; n++) { l[n] = j[m - n]; }
                    break;
                case 1:
                    // Mode 1 steps two characters at a time and reads index r + 1, so an
                    // odd-length segment throws IndexOutOfRangeException on its last character.
                    // ReverseGuid only passes it segments of even length (4 and 12).
                    for (r = 0; r <= m; r += 2)
                    {
                        l[r] = j[r + 1];
                        l[r + 1] = j[r];
                    }
                    break;
            }
            return new string(l);
        }

        /// <summary>
        /// Metoden benyttes til at få information omkring evt fejl på windows installer. 
        /// </summary>
        /// <param name="j">Angiver ComExceptionen</param>
        /// <returns>Returnerer en COMException med beskrivelsen af fejlkoden</returns>
        [DiagnosticInfo(@"GetWiComExceptions")]
        public Exception ConvertComException(System.Runtime.InteropServices.COMException j)
        {
            Marshal.GetHRForException(j);
            Marshal.GetHRForLastWin32Error();
            Marshal.GetLastWin32Error();
            // Only r is returned. It carries the Win32 text for the original HRESULT and the
            // original inner exception, but not the original error code. The other values computed
            // here are discarded.
            System.Runtime.InteropServices.COMException k = new System.Runtime.InteropServices.COMException(j.Message, j.ErrorCode);
            string l = new System.ComponentModel.Win32Exception(j.ErrorCode).Message;
            string m = new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error()).Message;
            string n = new System.ComponentModel.Win32Exception(Marshal.GetHRForLastWin32Error()).Message;
            Exception r = new System.Runtime.InteropServices.COMException(l, j.InnerException);
            return r;
        }

        /// <summary>
        /// Metoden benyttes til at generere en ny guid
        /// </summary>
        /// <returns>Returneres den nye guid</returns>
        [DiagnosticInfo(@"GenerateNewGuid")]
        public Guid GenerateNewGuid()
        {
            Guid j = Guid.NewGuid();
            return j;
        }

        /// <summary>
        /// Windows Installer API's ERROR_.... ( MsiException messages (Source: <a 
        /// href="http://msdn.microsoft.com/library/default.asp?url=/library/en-us/msi/setup/system_error_codes.asp">MSDN Library</a>))
        /// </summary>
         /// <param name="j">Angiver den fejlkode der evalueres på</param>
        /// <returns>Returnerer den fejlkode af typen EnuWindowsInstallerErrorCode</returns>
        [DiagnosticInfo(@"GetWindowsInstallerErrorCode")]
        public EnuWindowsInstallerErrorCode MapWindowsInstallerErrorCode(int j)
        {
            EnuWindowsInstallerErrorCode k = EnuWindowsInstallerErrorCode.ErrorCodeNotSet;
            string l = "";

            try
            {
                // Codes 0, 1641 and 3010 are not failures: 0 is success and the other two mean a
                // restart is needed. Every other listed code maps to failure. Unknown codes map to
                // NotSet, with the code added to the logged text.
                switch (j)
                {
                    case 0: k = EnuWindowsInstallerErrorCode.ErrorCodeSuccess; l = StringDecryptor.GetString(1679); break;
                    case 13: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1680); break;
                    case 87: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1681); break;
                    case 120: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1682); break;
                    case 1259: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1683); break;
                    case 1601: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1684); break;
                    case 1602: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1685); break;
                    case 1603: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1686); break;
                    case 1604: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1687); break;
                    case 1605: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1688); break;
                    case 1606: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1689); break;
                    case 1607: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1690); break;
                    case 1608: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1691); break;
                    case 1609: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1692); break;
                    case 1610: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1693); break;
                    case 1611: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1694); break;
                    case 1612: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1695); break;
                    case 1613: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1696); break;
                    case 1614: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1697); break;
                    case 1615: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1698); break;
                    case 1616: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1699); break;
                    case 1618: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1700); break;
                    case 1619: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1701); break;
                    case 1620: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1702); break;
                    case 1621: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1703); break;
                    case 1622: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1704); break;
                    case 1623: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1705); break;
                    case 1624: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1706); break;
                    case 1625: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1707); break;
                    case 1626: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1708); break;
                    case 1627: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1709); break;
                    case 1628: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1710); break;
                    case 1629: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1711); break;
                    case 1630: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1712); break;
                    case 1631: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1713); break;
                    case 1632: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1714); break;
                    case 1633: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1715); break;
                    case 1634: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1716); break;
                    case 1635: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1717); break;
                    case 1636: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1718); break;
                    case 1637: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1719); break;
                    case 1638: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1720); break;
                    case 1639: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1721); break;
                    case 1640: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1722); break;
                    case 1641: k = EnuWindowsInstallerErrorCode.ErrorCodeReboot; l = StringDecryptor.GetString(1723); break;
                    case 1642: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1724); break;
                    case 1643: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1725); break;
                    case 1644: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1726); break;
                    case 1645: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1727); break;
                    case 1646: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1728); break;
                    case 1647: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1729); break;
                    case 1648: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1730); break;
                    case 1649: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1731); break;
                    case 1650: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1732); break;
                    case 1651: k = EnuWindowsInstallerErrorCode.ErrorCodeFailed; l = StringDecryptor.GetString(1733); break;
                    case 3010: k = EnuWindowsInstallerErrorCode.ErrorCodeReboot; l = StringDecryptor.GetString(1734); break;
                    default: k = EnuWindowsInstallerErrorCode.ErrorCodeNotSet; l = StringDecryptor.GetString(1735) + j.ToString(); break;
                }
            }
            catch (Exception m) { this.LogExceptionWithMessage(m, StringDecryptor.GetString(1736)); }
            // The message is logged on every call, including on success and for unknown codes.
            this.LogMessage(StringDecryptor.GetString(1737) + l, false);
            return k;
        }

        /// <summary>
        /// Converterer et array til en string
        /// </summary>
        /// <param name="j">Angiver det array der skal konverteres</param>
        /// <returns>Returnerer en string repræsentation af arrayet</returns>
        [DiagnosticInfo(@"ArrayToString")]
        public string ArrayToText(string[] j)
        {
            string k = "";
            // Every item, the last one included, is followed by a newline, so a non-empty input
            // always ends with Environment.NewLine.
            foreach (string l in j) { k += l + Environment.NewLine; }
            return k;
        }

        /// <summary>
        /// Converterer et generisk List objekt til en string
        /// </summary>
        /// <param name="j">Angiver et generisk List objekt der skal konverteres</param>
        /// <returns>Returnerer en string veresentatiion af List objektet</returns>
        [DiagnosticInfo(@"ArrayToString")]
        public string ListToText(List<string> j)
        {
            string k = "";
            foreach (string l in j) { k += l + Environment.NewLine; }
            return k;
        }

        /// <summary>
        /// Metoden fremkalder en fejl (division med 0)
        /// </summary>
        [DiagnosticInfo(@"ProvokeError")]
        public void ThrowTestError()
        {
            int j = 0;
            int k = 10;
            // This always throws DivideByZeroException, since both operands are int variables and
            // the division happens at runtime.
            int l = k / j;
        }

        /// <summary>
        /// Metoden afgør om der skal downloades en pakke til brug for installationen.
        /// </summary>
        /// <param name="j">Angiver den pakke det gælder</param>
        /// <returns>Returnerer altid true</returns>
        [DiagnosticInfo(@"DetermineDownload")]
        public bool IsDownloadNeeded(string j)
        {
            // The parameter is ignored.
            return true;
        }

        /// <summary>
        /// Metoden benyttes til at hente informationer omkring den pakke der skal installers
        /// </summary>
        /// <param name="j">Angiver det objekt der benyttes til at hente informationerne</param>
        /// <param name="k">Angiver de Guid's der benyttes til informationernes tilvejebringelse</param>
        /// <returns>Returnerer en oversigt der indeholder informationer om den behandlede installation. Returneres null ved fejl.</returns>
        [DiagnosticInfo(@"GetProductInformationArray")]
        public string[,] GetProductInformation(WindowsInstallerHelper j, List<Guid> k)
        {
            string[,] l = null;
            // Only the first GUID in k is used, and an empty list throws inside the try. Errors
            // are logged and the method returns null.
            try { l = j.GetProductDetails(this.FormatGuidString(k[0])); }
            catch (Exception m) { this.LogExceptionToFile(m); }
            finally { j = null; }
            return l;
        }

        /// <summary>
        /// Metoden omsætter en værdi til den installationstype der skal benyttes
        /// </summary>
        /// <param name="j">Angiver den værdi der omsættes</param>
        /// <returns>Returnerer installationstypen</returns>
        [DiagnosticInfo(@"SetInstallationType")]
        public EnuInstallType MapInstallType(int j)
        {
            EnuInstallType k;
            // Several input values share one result: 15 and 7 map to Minor, 3 and 2 to Major, and
            // 31 to Repair. Every other value, including 1, 4, 5 and 6, falls back to Fs.
            switch (j)
            {
                case 15:
                    k = EnuInstallType.InstallTypeInstallMinor;
                    break;
                case 7:
                    k = EnuInstallType.InstallTypeInstallMinor;
                    break;
                case 3:
                    k = EnuInstallType.InstallTypeInstallMajor;
                    break;
                case 2:
                    k = EnuInstallType.InstallTypeInstallMajor;
                    break;
                case 1:
                    k = EnuInstallType.InstallTypeInstallFs;
                    break;
                case 4:
                    k = EnuInstallType.InstallTypeInstallFs;
                    break;
                case 5:
                case 6:
                    k = EnuInstallType.InstallTypeInstallFs;
                    break;
                case 31:
                    k = EnuInstallType.InstallTypeRepair;
                    break;
                default:
                    k = EnuInstallType.InstallTypeInstallFs;
                    break;
            }
            return k;
        }

        /// <summary>
        /// Metoden benyttes til at hente oplysninger om et installeret program fra registreringsdatabasen.
        /// </summary>
        /// <param name="j">Parameteret rummer navnene på de programnøgler der skal undersøges</param>
        /// <param name="k">Parameteret er det produkt der skal undersøges i registreringsdatabasen</param>
        /// <returns>Metoden returnerer array med navne og værdier fra programnøglen, et tomt array hvis intet findes eller ved fejl.</returns>
        [DiagnosticInfo(@"EnumerateInstalledApplications")]
        public string[,] GetInstalledApplications(StringList j, string k)
        {
            string l;
            RegistryKey n;
            string[] r;
            string[,] s;
            int @as, by;
            string[,] @do, ex, @if;
            foreach (string m in j)
            {
                // Names are compared case-insensitively by uppercasing both sides. Only the first
                // matching name is read.
                if (k.ToUpper() == m.ToUpper())
                {
                    try
                    { 
                        n = Registry.LocalMachine;
                        // The registry path prefix depends on OsBit, with one base path for 32-bit
                        // systems and another for all others.
                        if (InstallerBootstrapper.InstallInfo.OsBit == 32) { l = StringDecryptor.GetString(1469) + m; }
                        else { l = StringDecryptor.GetString(1739) + m; }
                        // A missing key makes OpenSubKey return null. The NullReferenceException
                        // that follows is caught, and an empty 0x0 array is returned.
                        n = n.OpenSubKey(l);
                        r = n.GetValueNames();
                        s = new string[r.Length, 2];
                        // A key with no values skips the return and goes on to the next matching
                        // name. If none matches, an empty array is returned.
                        if (r.Length > 0)
                        {
                            for (@as = 0; @as < r.Length; @as++)
                            {
                                s[@as, 0] = r[@as];
                                // Values whose type name matches string 1740 are cast to int. All
                                // others are cast to string, so a binary or multi-string value
                                // throws, and the catch then returns an empty array.
                                if (n.GetValue(r[@as]).GetType().ToString() == StringDecryptor.GetString(1740))
                                {
                                    by = (int)n.GetValue(r[@as]);
                                    s[@as, 1] = by.ToString();
                                }
                                else { s[@as, 1] = (string)n.GetValue(r[@as]); }
                            }
                            return s;
                        }
                    }
                    catch (Exception o)
                    {
                        @do = new string[0, 0];
                        return @do;
                    }
                }
            }
            ex = new string[0, 0];
            return ex;
        }

        /// <summary>
        /// Metoden returnerer en streng værdi fra en programnøgle i registreringsdatabasen
        /// </summary>
        /// <param name="j">Parameteret angiver den sti til den programnøgle som undersøges</param>
        /// <param name="k">Parameteret er navnet på den værdi der skal læses fra programnøglen</param>
        /// <returns>Metoden returnerer værdien, en tom streng hvis programnøglen ikke findes</returns>
        [DiagnosticInfo(@"GetRegistryStringValue")]
        public string GetRegistryStringValue(string j, string k)
        {
            try
            {
                RegistryKey l = Registry.LocalMachine;
                string m = j;
                // Only NullReferenceException, from a missing key or path, is turned into "". A
                // value that is not a string throws InvalidCastException, and a missing value
                // returns null.
                l = l.OpenSubKey(m);
                return (string)l.GetValue(k);
            }
            catch(NullReferenceException nre) { return ""; }
        }

        /// <summary>
        /// Metoden returnerer oplysninger om de filer, der er installeret på systemet.
        /// </summary>
        /// <param name="j">Parameteret indeholder navnene på de filer, hvis oplysninger skal udtrækkes</param>
        /// <returns>Metoden returnerer en liste med oplysningerne om de filer der findes</returns>
        [DiagnosticInfo(@"GetActualFileInstalledInformation")]
        public List<InstalledFeatureComponentFileInfo> GetFileInformation(List<string> j)
        {
            List<InstalledFeatureComponentFileInfo> k = new List<InstalledFeatureComponentFileInfo>();
            try
            {
                // Paths that do not exist are skipped silently. One failure logs the error and
                // stops the loop, returning the entries gathered so far.
                foreach (string l in j)
                {
                    if (System.IO.File.Exists(l))
                    {
                        System.IO.File.GetAttributes(l);
                        FileVersionInfo m = FileVersionInfo.GetVersionInfo(l);
                        System.IO.FileInfo n = new System.IO.FileInfo(l);
                        InstalledFeatureComponentFileInfo r = new InstalledFeatureComponentFileInfo(StringDecryptor.GetString(40), StringDecryptor.GetString(40), StringDecryptor.GetString(40), System.IO.Path.GetFileName(m.FileName), m.FileName, n.CreationTime, n.LastWriteTime, StringDecryptor.GetString(40), 0, m.FileVersion, n.Length);
                        k.Add(r);
                    }
                }
            }
            catch (Exception s) { this.LogExceptionToFile(s); }
            return k;
        }

        /// <summary>
        /// Metoden benyttes til at udskrive en exception til den aktuelle logfil
        /// </summary>
        /// <param name="j">Angiver den exception der skal logges</param>
        [DiagnosticInfo(@"LogExceptionToFile")]
        public void LogExceptionToFile(Exception j)
        {
            InstallerBootstrapper.InstallInfo.Log(j);
        }

        /// <summary>
        /// Metoden benyttes til at udskrive en exception med en tekst til den aktuelle logfil
        /// </summary>
        /// <param name="j">Angiver den exception der skal logges</param>
        /// <param name="k">Angiver den streng der skal udskrives i loggen</param>
        [DiagnosticInfo(@"LogException")]
        public void LogExceptionWithMessage(Exception j, string k)
        {
            InstallerBootstrapper.InstallInfo.Log(k, j);
        }

        /// <summary>
        /// Metoden benyttes til at udskrive en tekst til den aktuelle logfil
        /// </summary>
        /// <param name="j">Angiver den streng der skal udskrives i logfilen</param>
        /// <param name="k">Angiver et flag der sendes videre til loggen</param>
        [DiagnosticInfo(@"LogException")]
        public void LogMessage(string j, bool k)
        {
            InstallerBootstrapper.InstallInfo.Log(j, k);
        }

        /// <summary>
        /// Metoden benyttes til at udskrive en tekst til den aktuelle logfil
        /// </summary>
        /// <param name="j">Angiver den streng der skal udskrives i logfilen</param>
        [DiagnosticInfo(@"LogException")]
        public void LogText(string j)
        {
            InstallerBootstrapper.InstallInfo.Log(j);
        }

        /// <summary>
        /// Logger exception til loggen
        /// </summary>
        /// <param name="j">Exception der skal logges</param>
        [DiagnosticInfo(@"LogException")]
        public void LogError(Exception j)
        {
            InstallerBootstrapper.InstallInfo.Log(j);
        }

        /// <summary>
        /// Logger ændring af en property til loggen
        /// </summary>
        /// <param name="j">Class der har property</param>
        /// <param name="k">Type af property change</param>
        /// <param name="l">Property der bliver ændret</param>
        /// <param name="m">Gammel Værdi</param>
        /// <param name="n">Ny værdi</param>
        /// <returns>Returnerer resultatet fra loggen</returns>
        [DiagnosticInfo(@"LogException")]
        public bool LogPropertyChange(string j, EnumPropertyChange k, string l, string m, string n)
        {
            bool r = InstallerBootstrapper.InstallInfo.Log(j, k, l, m, n);
            return r;
        }
    }
}
