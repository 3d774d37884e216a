using System;
using System.Globalization;
using System.Threading;
using System.Resources;
using System.Reflection;

namespace IxriLin
{
    /// <summary>
    /// basicClass for managing Language and Cultures
    /// </summary>
    public class CultureAndLanguage
    {

        /// <summary>
        /// Ctor
        /// </summary>
        public CultureAndLanguage()
        {

        }

        /// <summary>
        /// Resource Manager
        /// </summary>
        protected static System.Resources.ResourceManager Resources = new System.Resources.ResourceManager("IxriLin.L10N.Resources", System.Reflection.Assembly.GetExecutingAssembly());

        /// <summary>
        /// The English entry of the dialog languages, in the form of column 1 of GetAvailalbeLanguages.
        /// </summary>
        public static readonly string DialogLanguageEnglish = enmLangID.en_GB_1252.ToString();


        /// <summary>
        /// This function gets the localized strings from the resource file
        /// </summary>
        /// <param name="constant">The character sequence that is translated</param>
        /// <returns>If possible the localized string is delivered back</returns>
        public static string Get(string constant)
        {
            // Uses the calling thread's UI culture, which SetApplicationLanguage sets on the
            // current thread only; a call from another thread keeps that thread's own culture.
            return Get(constant, System.Threading.Thread.CurrentThread.CurrentUICulture);
        }

        /// <summary>
        /// This function gets the localized strings from the resource file
        /// </summary>
        /// <param name="constant">The character sequence that is translated</param>
        /// <param name="culture">The language in which the strings shuld be localized</param>
        /// <returns>If possible the localized string is delivered back</returns>
        public static string Get(string constant, CultureInfo culture)
        {
            // Any failure below, such as a missing resource file for the neutral culture, makes
            // the method return an empty string instead of throwing.
            string astrValue = "";
            try
            {
                // give me the Resource-Value to the given param
                
                // first try accordingly to the culture
                astrValue = Resources.GetResourceSet(culture, true, true).GetString(constant);
                // A null here means the key is absent from the resource set found for the culture,
                // parents included because tryParents is true.
                if (astrValue == null)
                {
                    // second try US-English
                    astrValue = Resources.GetResourceSet(new CultureInfo(""), true, true).GetString(constant);
                    // Still null means the key exists in no set, so the shared placeholder text is
                    // returned; if that key is missing too, the result stays null.
                    if (astrValue == null)
                    {
                        // if noting found give "noting found"
                        astrValue = Resources.GetResourceSet(new CultureInfo(""), true, true).GetString("strNoConstValueFound");     
                    }
                }
                // The result can be the localized text, the fallback text, the placeholder text or
                // null.
                return astrValue;
                
            }
            catch
            {
                // Callers must be ready for an empty string; nothing is logged.
                astrValue = "";
                return astrValue;
            }
        }

        /// <summary>
        /// This function converts the given language Enum to a String. It can provide the full name and the "Two-Letter-ISO Code"
        /// </summary>
        /// <param name="languageID">The Language Mnemonic of the language</param>
        /// <param name="returntype">1 gives back the Long version of the languageID, 0 gives the short back.</param>
        /// <returns>The long language Mnemonic is "en-EN" is the short one is "en"</returns>
        public static string AvailableLanguages(string languageID, int returntype)
        {
            // Both outputs always get the same value, so returntype does not change the result.
            string longLangId, shortLangId;
            // Any input of five or more characters passes through untouched, including "csCZ1250"
            // style keys, so the eight-character cases below are only reached by inputs under five
            // characters; for example "deAT1252" is returned as "deAT1252".
            if (languageID.Length >= 5)
            {
                longLangId = languageID;
                shortLangId = languageID;
            }
            else
            {
                // Four-character codes map to the enum member name, e.g. "deAT" gives
                // "de_AT_1252".
                switch (languageID)
                {
                    case "csCZ":
                        longLangId = enmLangID.cs_CZ_1250.ToString();
                        shortLangId = enmLangID.cs_CZ_1250.ToString();
                        break;
                    case "csCZ1250":
                        longLangId = enmLangID.cs_CZ_1250.ToString();
                        shortLangId = enmLangID.cs_CZ_1250.ToString();
                        break;
                    case "deAT":
                        longLangId = enmLangID.de_AT_1252.ToString();
                        shortLangId = enmLangID.de_AT_1252.ToString();
                        break;
                    case "deAT1252":
                        longLangId = enmLangID.de_AT_1252.ToString();
                        shortLangId = enmLangID.de_AT_1252.ToString();
                        break;
                    case "enGB":
                        longLangId = enmLangID.en_GB_1252.ToString();
                        shortLangId = enmLangID.en_GB_1252.ToString();
                        break;
                    case "enGB1252":
                        longLangId = enmLangID.en_GB_1252.ToString();
                        shortLangId = enmLangID.en_GB_1252.ToString();
                        break;
                    case "esES":
                        longLangId = enmLangID.es_ES_1252.ToString();
                        shortLangId = enmLangID.es_ES_1252.ToString();
                        break;
                    case "esES1252":
                        longLangId = enmLangID.es_ES_1252.ToString();
                        shortLangId = enmLangID.es_ES_1252.ToString();
                        break;
                    case "frFR":
                        longLangId = enmLangID.fr_FR_1252.ToString();
                        shortLangId = enmLangID.fr_FR_1252.ToString();
                        break;
                    case "frFR1252":
                        longLangId = enmLangID.fr_FR_1252.ToString();
                        shortLangId = enmLangID.fr_FR_1252.ToString();
                        break;
                    case "huHU":
                        longLangId = enmLangID.hu_HU_1250.ToString();
                        shortLangId = enmLangID.hu_HU_1250.ToString();
                        break;
                    case "huHU1250":
                        longLangId = enmLangID.hu_HU_1250.ToString();
                        shortLangId = enmLangID.hu_HU_1250.ToString();
                        break;
                    case "itIT":
                        longLangId = enmLangID.it_IT_1252.ToString();
                        shortLangId = enmLangID.it_IT_1252.ToString();
                        break;
                    case "itIT1252":
                        longLangId = enmLangID.it_IT_1252.ToString();
                        shortLangId = enmLangID.it_IT_1252.ToString();
                        break;
                    case "nlNL":
                        longLangId = enmLangID.nl_NL_1252.ToString();
                        shortLangId = enmLangID.nl_NL_1252.ToString();
                        break;
                    case "nlNL1252":
                        longLangId = enmLangID.nl_NL_1252.ToString();
                        shortLangId = enmLangID.nl_NL_1252.ToString();
                        break;
                    case "ptBR":
                        longLangId = enmLangID.pt_BR_1252.ToString();
                        shortLangId = enmLangID.pt_BR_1252.ToString();
                        break;
                    case "ptBR1252":
                        longLangId = enmLangID.pt_BR_1252.ToString();
                        shortLangId = enmLangID.pt_BR_1252.ToString();
                        break;
                    case "ptPT":
                        longLangId = enmLangID.pt_PT_1252.ToString();
                        shortLangId = enmLangID.pt_PT_1252.ToString();
                        break;
                    case "ptPT1252":
                        longLangId = enmLangID.pt_PT_1252.ToString();
                        shortLangId = enmLangID.pt_PT_1252.ToString();
                        break;
                    case "slSK":
                        longLangId = enmLangID.sl_SK_1250.ToString();
                        shortLangId = enmLangID.sl_SK_1250.ToString();
                        break;
                    case "slSK1250":
                        longLangId = enmLangID.sl_SK_1250.ToString();
                        shortLangId = enmLangID.sl_SK_1250.ToString();
                        break;

                    // Unknown, empty or short codes fall back to "en_GB_1252"; a null languageID
                    // throws at the Length check before this point.
                    default:
                        // give US English as Default
                        longLangId = enmLangID.en_GB_1252.ToString();
                        shortLangId = enmLangID.en_GB_1252.ToString();
                        break;
                }
            }
            // give the string back
            if (returntype == 1)
                return longLangId;
            else
                return shortLangId;
        }

        /// <summary>
        /// This function sets the localization for the messages in this application
        /// </summary>
        /// <param name="languageID">The MnemoncicID of the language that will be used</param>
        /// <returns>Gives the language back. The value that is given back is the valid culture Info Field</returns>
        public static string SetApplicationLanguage(string languageID)
        {
            // An enum member name such as "de_AT_1252" gives the culture of its locale identifier;
            // any other input of five or more characters is taken as a culture name, and
            // CultureInfo throws CultureNotFoundException if that name is not a known culture.
            string languageName = AvailableLanguages(languageID, 0);
            CultureInfo c = Enum.IsDefined(typeof(enmLangID), languageName) ? new CultureInfo((int)Enum.Parse(typeof(enmLangID), languageName)) : new CultureInfo(languageName);
            // Only the UI culture of the current thread changes; CurrentCulture, and with it
            // number and date formatting, stays as it was.
            Thread.CurrentThread.CurrentUICulture = c;

            // Must follow a successful CultureInfo construction, so a rejected name leaves the
            // stored installation language unchanged.
            InstallerBootstrapper.InstallInfo.MbsInstallationLanguage = AvailableLanguages(languageID, 1);

            return InstallerBootstrapper.InstallInfo.MbsInstallationLanguage;
        }

        /// <summary>
        /// This functions gives back the implementated languages in the order display in the combobox on the Modal Dialogs
        /// </summary>
        /// <returns>returns a two dimensional string array 7x2 - 7 languages 2 elements per language "en_US" or the Display Name in the laguage itself</returns>
        public static string[,] GetAvailalbeLanguages()
        {
            // make a new two dimensional string array
            string[,] arrRetVal = new string[7,2];
            // write the two items per entry
            arrRetVal[0, 0] = Get("cs"); arrRetVal[0, 1] = enmLangID.cs_CZ_1250.ToString();
            // Row order is the display order in the combo box; column 0 holds the localized
            // display name and column 1 the enum name.
            arrRetVal[1, 0] = Get("es"); arrRetVal[1, 1] = enmLangID.es_ES_1252.ToString();
            arrRetVal[2, 0] = Get("fr"); arrRetVal[2, 1] = enmLangID.fr_FR_1252.ToString();
            arrRetVal[3, 0] = Get("en"); arrRetVal[3, 1] = enmLangID.en_GB_1252.ToString();
            arrRetVal[4, 0] = Get("de"); arrRetVal[4, 1] = enmLangID.de_AT_1252.ToString();
            arrRetVal[5, 0] = Get("pt"); arrRetVal[5, 1] = enmLangID.pt_PT_1252.ToString();
            arrRetVal[6, 0] = Get("sk"); arrRetVal[6, 1] = enmLangID.sl_SK_1250.ToString();

            // check if the language is added if not use the resource key
            for (int i = 0; i > arrRetVal.Length; i++)
            {
                // Fills in the placeholder text where Get returned null for a language name key.
                if (arrRetVal[i, 0] == null)
                {
                    arrRetVal[i, 0] = Get("strNoConstValueFound");
                }
            }
            
            // return the arry
            return arrRetVal;
        }

        #region enm

        /// <summary>
        /// Enumeration of Supporting languages
        /// </summary>
        public enum enmLangID
        {
            /// <summary>
            /// The numeric values equal Windows locale identifiers; only the member names are used
            /// as strings in this file.
            /// </summary>
            cs_CZ_1250 = 0x405, // Czech
            es_ES_1252 = 0x80A, // Spanish
            fr_FR_1252 = 0xC0C, // French
            en_GB_1252 = 0x809, // English
            de_AT_1252 = 0xC07, // German
            pt_PT_1252 = 0x816, // Portuguese
            sl_SK_1250 = 0x424, // Slovak
            hu_HU_1250 = 0x040E, // Hungarian
            it_IT_1252 = 0x0410, // Italian
            nl_NL_1252 = 0x0413, // Dutch
            pt_BR_1252 = 0x0416 // Portuguese-Brasil
        }
        #endregion
    }
}
