/*
 * Shared web helpers: a stack-trace switch read from app settings, message lookup in the global
 * "Messages" resources, exception logging to App_Data/ErrorLog.txt, and a test for whether a named
 * item sits in the application cache.
 */
using System;
using System.Configuration;
using System.IO;
using System.Web;

namespace FT.GenericBL
{
	public class GenericConfigManager
	{
		public static string EXCEPTION_STACKTRACE_STATUS = ConfigurationManager.AppSettings["EXCEPTION_STACKTRACE_STATUS"];
	}

	public class MsgManager
	{
		public static string GetMsgCodeValue(string strMsgCode)
		{
			return (string)HttpContext.GetGlobalResourceObject("Messages", strMsgCode);
		}
	}

	public class ErrorLog
	{
		public static void WriteLog(string strPage, string strMethod, string strStackTraceStatus, Exception ex)
		{
			string strDir = HttpRuntime.AppDomainAppPath + "App_Data";
			Directory.CreateDirectory(strDir);
			// Full exception text, stack trace included, is logged only when the status equals
			// "ON"; otherwise only the message is written.
			File.AppendAllText(Path.Combine(strDir, "ErrorLog.txt"), DateTime.Now + " " + strPage + " " + strMethod + " " + (strStackTraceStatus == "ON" ? ex.ToString() : ex.Message) + Environment.NewLine);
		}
	}

	public class CommonMethods
	{
		public static bool CacheCheck(string strCacheName)
		{
			return HttpContext.Current.Cache[strCacheName] != null;
		}
	}
}
