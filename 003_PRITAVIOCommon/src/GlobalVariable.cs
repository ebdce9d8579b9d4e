/*
 * Holds process-wide static settings: company and API connection values, details of the logged-in
 * user, the terminal, the version, and sync and photo options. These are plain public static
 * fields with no locking, so any code can read or overwrite them at any time.
 */
using System;

namespace PritaVio.Common
{
    public class GlobalVariable
    {
        public static int CompanyID = 80000;
        public static string APIKey = "<API_KEY>";
        public static string APIURI = "http://api-host.example/api";
        public static string APIPassCode = "<API_PASSCODE>";

        /// <summary>
        /// The defaults describe a guest session: ID -1, an empty code, the name Guest, and
        /// IsGuestLogin set to true.
        /// </summary>
        public static int UserLogInID = -1;
        public static string UserLogInCode = "";
        public static string UserLogInName = "Guest";
        public static string EmailAddress = "";
        public static DateTime? DOB = null;
        public static DateTime? ExpiredDate = null;
        public static bool IsDemoMode = false;

        public static int? SalesRepID { get; set; }


        public static string TerminalCode = "T01";
        public static string CompanyName = "Demo Version";
        public static string VersionNo = "7.819";
        public static bool IsSyncViaAPI = true;
        public static string urlBRASALIXPhoto = "https://photo-host.example/photos/";
        public static bool IsGuestLogin = true;
    }
}
