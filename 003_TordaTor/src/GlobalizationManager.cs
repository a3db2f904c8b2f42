/*
 * Lists the fixed set of supported UI cultures and resolves the current thread's UI culture to one
 * of them. GetLanguages turns each supported code into a pair of culture name and title-cased
 * native name. GetCurrentCultureCode reduces the thread's UI culture to its two-letter language
 * and returns it if supported, otherwise "en".
 */
using Pridero.Common.Log;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;

namespace TordaTor
{
    /// <summary>
    /// Gestore delle globalizzazioni
    /// </summary>
    public class GlobalizationManager
    {
        /// <summary>
        /// Nome classe
        /// </summary>
        private const string CLASS_NAME = "TordaTor.GlobalizationManager";

        /// <summary>
        /// Culture di default
        /// </summary>
        private const string CULTURE_DEFAULT = "en";

        /// <summary>
        /// Culture supportate
        /// </summary>
        private static List<string> _availableCultures = new List<string>(new string[] {
            "it", CULTURE_DEFAULT, "es", "fr", "de", "pl", "nl", "ru"
        });

        /// <summary>
        /// Restituisce l'elenco delle lingue supportate
        /// </summary>
        /// <returns></returns>
        public static List<KeyValuePair<string, string>> GetLanguages()
        {
            CultureInfo culture;

            List<KeyValuePair<string, string>> cultures = new List<KeyValuePair<string, string>>();

            // Codes are tried in list order, so the result keeps that order. A code the platform
            // rejects is logged and skipped, which can make the result shorter than the list.
            for (int i = 0; i < GlobalizationManager._availableCultures.Count; i++)
            {
                try
                {
                    culture = new CultureInfo(GlobalizationManager._availableCultures[i]);
                    // The native name is title-cased with the culture's own text rules. For
                    // example, "it" yields the pair ("it", "Italiano") from the native name
                    // "italiano".
                    cultures.Add(new KeyValuePair<string,string>(culture.Name, culture.TextInfo.ToTitleCase(culture.NativeName)));
                }
                catch (Exception exc)
                {
                    CommonLogger.Error(exc, CLASS_NAME, "GetLanguages", "Error on identifing available cultures");
                }
            }

            return cultures;
        }

        /// <summary>
        /// Restituisce il codice della culture corrente
        /// </summary>
        /// <returns></returns>
        public static string GetCurrentCultureCode()
        {
            string cultureCode;

            try
            {
                // Only the language part is kept. For example, a UI culture of "it-IT" gives "it".
                cultureCode = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;

                switch (cultureCode)
                {
                    case "nb":  //Norvegese
                        cultureCode = "no";
                        break;
                }

                // Any language outside the supported list falls back to the default. For example,
                // "ja" becomes "en".
                if (!GlobalizationManager._availableCultures.Contains(cultureCode))
                    cultureCode = CULTURE_DEFAULT;
            }
            catch (Exception exc)
            {
                CommonLogger.Error(exc, CLASS_NAME, "GetCurrentCultureCode", "Error on identifing current culture");
                // Errors also yield the default, so callers always get a non-null code.
                cultureCode = CULTURE_DEFAULT;
            }

            return cultureCode;
        }

    }
}
