/*
 * Groups shared helpers. They read a config flag, append to the error log file and check the user
 * agent for phones or tablets. They also build stylesheet links and look up localized names with a
 * fallback.
 */
using System;
using System.Configuration;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;

namespace FT.GenericBL
{
    public static class GenericConfigManager
    {
        /// <summary>
        /// This is read once when the class initializes. bool.Parse throws when the setting is
        /// missing or is not true or false.
        /// </summary>
        public static readonly bool EXCEPTION_STACKTRACE_STATUS = bool.Parse(ConfigurationManager.AppSettings["ExceptionStackTraceStatus"]);
    }

    public static class ErrorLog
    {
        public static void WriteLog(string strPage, string strMethod, bool blnStackTrace, Exception Ex)
        {
            // Each error adds one line with the time, page and method, followed by the full
            // exception text or only its message. The file is created if it does not exist.
            File.AppendAllText(HttpRuntime.AppDomainAppPath + "App_Data/ErrorLog.txt", DateTime.Now + " " + strPage + " " + strMethod + ": " + (blnStackTrace ? Ex.ToString() : Ex.Message) + Environment.NewLine);
        }
    }

    public static class Utility
    {
        public static bool IsMobileDevice()
        {
            return Regex.IsMatch(HttpContext.Current.Request.UserAgent, "iPhone|Android.*Mobile");
        }

        public static bool IsTabletDevice()
        {
            // The negative lookahead counts Android as a tablet only when "Mobile" does not appear
            // after it, so an Android phone matches IsMobileDevice instead.
            return Regex.IsMatch(HttpContext.Current.Request.UserAgent, "iPad|Android(?!.*Mobile)");
        }

        public static string IncludeCSS(string strName)
        {
            // For example, "Site" becomes a link to CSS/Site.css, resolved from the application
            // root.
            return "<link rel=\"stylesheet\" href=\"" + VirtualPathUtility.ToAbsolute("~/CSS/" + strName + ".css") + "\" />";
        }
    }
}

namespace GenericBL
{
    public static class ResourceManager
    {
        public static string GetCultureSpecificNames(string strName)
        {
            return (string)HttpContext.GetGlobalResourceObject("ColumnNames", strName) ?? strName;
        }
    }
}
