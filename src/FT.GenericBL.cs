/*
 * Reads a boolean app setting once per application domain, and appends one error entry per call to
 * App_Data/Error.log under the application root.
 */
using System;
using System.Configuration;
using System.IO;
using System.Web;

namespace FT.GenericBL
{
    public class GenericConfigManager
    {
        /// <summary>
        /// Parsed when the class is first used; a missing setting or any value other than true or
        /// false throws there.
        /// </summary>
        public static bool EXCEPTION_STACKTRACE_STATUS = bool.Parse(ConfigurationManager.AppSettings["EXCEPTION_STACKTRACE_STATUS"]);
    }

    public class ErrorLog
    {
        public static void WriteLog(string strPage, string strMethod, bool bIncludeStackTrace, Exception ex)
        {
            File.AppendAllText(HttpRuntime.AppDomainAppPath + "App_Data/Error.log", DateTime.Now + " " + strPage + " " + strMethod + ": " + ex.Message + Environment.NewLine + (bIncludeStackTrace ? ex.StackTrace + Environment.NewLine : ""));
        }
    }
}
