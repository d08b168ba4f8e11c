/*
 * Turns result and status code strings into display text in Korean or English. Every public method
 * takes a code and a language name, and uses the CodeKR resources when the language is exactly
 * "KOREAN" and the CodeEN resources otherwise. It then matches the upper-cased code in a switch.
 * The methods share no state and need no call order. RtCodeToString falls back to a default error
 * message for an unknown code, while the other five methods return the caller's code unchanged.
 */
#region Imports
using GuardianManager.Resources.Localization;
using System;
using System.CodeDom.Compiler;

#endregion
namespace GuardianManager
{
    /// <summary>
    /// Each lookup has a Korean switch and an English switch with the same cases. A code added to
    /// only one branch would be translated in that language and fall to the default in the other.
    /// </summary>
    class CodeUtils
    {
        /// <summary>
        ///     converts a result code into a localized message
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string RtCodeToString(string code, string lang)
        {
            // ret is assigned on every switch path, including default, so the compiler accepts the
            // return without an initial value.
            string ret;
            // The language test is an exact, case-sensitive comparison, so "korean", "Korean" or a
            // null lang all take the English path below without throwing.
            if (lang == "KOREAN")
            {
                // mirror of this but for korean
                switch (code.ToUpper())
                {
                    // Codes are compared after ToUpper, which only matters for letters, so these
                    // numeric cases match "257" exactly. A null code throws NullReferenceException
                    // before any case is tried.
                    case "257":
                        ret = CodeKR.Error257; break;
                    case "261":
                        ret = CodeKR.Error261; break;
                    case "262":
                        ret = CodeKR.Error262; break;
                    case "513":
                        ret = CodeKR.Error513; break;
                    case "2000":
                        ret = CodeKR.Error2000; break;
                    case "2001":
                        ret = CodeKR.Error2001; break;
                    case "2002":
                        ret = CodeKR.Error2002; break;
                    case "2004":
                        ret = CodeKR.Error2004; break;
                    case "2007":
                        ret = CodeKR.Error2007; break;
                    case "2008":
                        ret = CodeKR.Error2008; break;
                    case "2010":
                        ret = CodeKR.Error2010; break;
                    case "2100":
                        ret = CodeKR.Error2100; break;
                    case "3201":
                        ret = CodeKR.Error3201; break;
                    // Any code not listed, including an empty string or a padded one such as "
                    // 257", yields CodeKR.ErrorDefault rather than the raw code.
                    default:
                        ret = CodeKR.ErrorDefault; break;
                }
                // Returning here keeps the Korean result from being replaced by the English switch
                // below.
                return ret;
            }

            // Reached for every lang other than "KOREAN". For example, RtCodeToString("2000",
            // "ENGLISH") returns CodeEN.Error2000, and ("9999", "ENGLISH") returns
            // CodeEN.ErrorDefault.
            switch (code.ToUpper())
            {
                case "257":
                    ret = CodeEN.Error257; break;
                case "261":
                    ret = CodeEN.Error261; break;
                case "262":
                    ret = CodeEN.Error262; break;
                case "513":
                    ret = CodeEN.Error513; break;
                case "2000":
                    ret = CodeEN.Error2000; break;
                case "2001":
                    ret = CodeEN.Error2001; break;
                case "2002":
                    ret = CodeEN.Error2002; break;
                case "2004":
                    ret = CodeEN.Error2004; break;
                case "2007":
                    ret = CodeEN.Error2007; break;
                case "2008":
                    ret = CodeEN.Error2008; break;
                case "2010":
                    ret = CodeEN.Error2010; break;
                case "2100":
                    ret = CodeEN.Error2100; break;
                case "3201":
                    ret = CodeEN.Error3201; break;
                default:
                    ret = CodeEN.ErrorDefault; break;
            }
            return ret;
        }

        /// <summary>
        /// Maps event category codes. Unlike RtCodeToString, an unknown code comes back as given:
        /// "cmmmht009" is returned in lower case, because only the comparison uses the upper-cased
        /// form, not the result.
        /// </summary>
        public static string EventCategoryCode2str(string code, string lang)
        {
            if (lang == "KOREAN")
            {
                // Upper-casing lets "cmmmht001" match the "CMMMHT001" case. ToUpper follows the
                // current culture, and under special casing rules such as Turkish a lower-case "i"
                // would not map to "I", but none of these codes contain that letter.
                switch (code.ToUpper())
                {
                    case "CMMMHT001":
                        return CodeKR.CMMMHT001;
                    case "CMMMHT002":
                        return CodeKR.CMMMHT002;
                    // Unknown codes pass through unchanged, not upper-cased.
                    default:
                        return code;
                }
            }

            switch (code.ToUpper())
            {
                case "CMMMHT001":
                    return CodeEN.CMMMHT001;
                case "CMMMHT002":
                    return CodeEN.CMMMHT002;
                default:
                    return code;
            }
        }

        /// <summary>
        /// Maps event type codes the same way, with ten known codes per language; any other code is
        /// returned as passed.
        /// </summary>
        public static string EventEventTypeCode2str(string code, string lang)
        {
            if(lang == "KOREAN")
            {
                switch (code.ToUpper())
                {
                    case "CMMMHE001":
                        return CodeKR.CMMMHE001;
                    case "CMMMHE010":
                        return CodeKR.CMMMHE010;
                    case "CMMMHE011":
                        return CodeKR.CMMMHE011;
                    case "CMMMHE012":
                        return CodeKR.CMMMHE012;
                    case "CMMMHE013":
                        return CodeKR.CMMMHE013;
                    case "CMMMHE014":
                        return CodeKR.CMMMHE014;
                    case "CMMMHE015":
                        return CodeKR.CMMMHE015;
                    case "CMMMHE016":
                        return CodeKR.CMMMHE016;
                    case "CMMMHE020":
                        return CodeKR.CMMMHE020;
                    case "CMMMHE021":
                        return CodeKR.CMMMHE021;
                    default:
                        return code;
                }
            }

            switch (code.ToUpper())
            {
                case "CMMMHE001":
                    return CodeEN.CMMMHE001;
                case "CMMMHE010":
                    return CodeEN.CMMMHE010;
                case "CMMMHE011":
                    return CodeEN.CMMMHE011;
                case "CMMMHE012":
                    return CodeEN.CMMMHE012;
                case "CMMMHE013":
                    return CodeEN.CMMMHE013;
                case "CMMMHE014":
                    return CodeEN.CMMMHE014;
                case "CMMMHE015":
                    return CodeEN.CMMMHE015;
                case "CMMMHE016":
                    return CodeEN.CMMMHE016;
                case "CMMMHE020":
                    return CodeEN.CMMMHE020;
                case "CMMMHE021":
                    return CodeEN.CMMMHE021;
                default:
                    return code;
            }
        }

        /// <summary>
        /// Maps authentication result codes, four per language, with the same pass-through for
        /// unknown codes.
        /// </summary>
        public static string AuthResCode2str(string code, string lang)
        {
            if (lang == "KOREAN")
            {
                switch (code.ToUpper())
                {
                    case "CMMASC001":
                        return CodeKR.CMMASC001;
                    case "CMMASC002":
                        return CodeKR.CMMASC002;
                    case "CMMASC003":
                        return CodeKR.CMMASC003;
                    case "CMMASC004":
                        return CodeKR.CMMASC004;
                    default:
                        return code;
                }
            }

            switch (code.ToUpper())
            {
                case "CMMASC001":
                    return CodeEN.CMMASC001;
                case "CMMASC002":
                    return CodeEN.CMMASC002;
                case "CMMASC003":
                    return CodeEN.CMMASC003;
                case "CMMASC004":
                    return CodeEN.CMMASC004;
                default:
                    return code;
            }
        }

        /// <summary>
        /// Maps status codes, six per language, with the same pass-through fallback.
        /// </summary>
        public static string StatusCode2Str(string code, string lang)
        {
            if (lang == "KOREAN")
            {
                switch (code.ToUpper())
                {
                    case "CMMMST001":
                        return CodeKR.CMMMST001;
                    case "CMMMST002":
                        return CodeKR.CMMMST002;
                    case "CMMMST003":
                        return CodeKR.CMMMST003;
                    case "CMMMST004":
                        return CodeKR.CMMMST004;
                    case "CMMMST005":
                        return CodeKR.CMMMST005;
                    case "CMMMST006":
                        return CodeKR.CMMMST006;
                    default:
                        return code;
                }
            }

            switch (code.ToUpper())
            {
                case "CMMMST001":
                    return CodeEN.CMMMST001;
                case "CMMMST002":
                    return CodeEN.CMMMST002;
                case "CMMMST003":
                    return CodeEN.CMMMST003;
                case "CMMMST004":
                    return CodeEN.CMMMST004;
                case "CMMMST005":
                    return CodeEN.CMMMST005;
                case "CMMMST006":
                    return CodeEN.CMMMST006;
                default:
                    return code;
            }
        }

        /// <summary>
        /// Maps user type codes. The cases run from 004 down to 001, which has no effect on
        /// matching since each label is distinct.
        /// </summary>
        public static string UserTypeCode2Str(string code, string lang)
        {
            if (lang == "KOREAN")
            {
                switch (code.ToUpper())
                {
                    case "CMMMCL004":
                        return CodeKR.CMMMCL004;
                    case "CMMMCL003":
                        return CodeKR.CMMMCL003;
                    case "CMMMCL002":
                        return CodeKR.CMMMCL002;
                    case "CMMMCL001":
                        return CodeKR.CMMMCL001;
                    default:
                        return code;
                }
            }

            // English path, also taken for a null lang.
            switch (code.ToUpper())
            {
                case "CMMMCL004":
                    return CodeEN.CMMMCL004;
                case "CMMMCL003":
                    return CodeEN.CMMMCL003;
                case "CMMMCL002":
                    return CodeEN.CMMMCL002;
                case "CMMMCL001":
                    return CodeEN.CMMMCL001;
                default:
                    return code;
            }
        }
    } 
}
