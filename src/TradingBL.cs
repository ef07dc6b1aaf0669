/*
 * Holds a signed-in user's profile, keeps it in session state under "LoggedinUser", and exposes
 * app settings as static string and int fields. Each settings class reads its values once, when
 * the class is first used. PASSWORD_LENGTH and PTN_LENGTH go through int.Parse, so a missing or
 * non-numeric value throws while ConfigManager initializes, and every later use of that class
 * throws too.
 */
using System;
using System.Configuration;
using System.Web;

namespace FT.TradingBL
{
	public class User
	{
		public string UserId { get; set; }
		public string GroupId { get; set; }
		public string UserName { get; set; }
		public string AuthMsg { get; set; }
		public DateTime DateLastLogin { get; set; }
		public string LastLoginIPAddr { get; set; }
		public string LastLoginMACAddr { get; set; }
		public string VendorId { get; set; }
		public bool IsCipherLnkEnabled { get; set; }
	}

	public class SessionManager
	{
		public static User GetLoggedinUser
		{
			// Returns null when nothing is stored under the key; both getter and setter need a
			// current HTTP context with session state enabled.
			get { return (User)HttpContext.Current.Session["LoggedinUser"]; }
			// Assigning null stores null, so later reads return null as well.
			set { HttpContext.Current.Session["LoggedinUser"] = value; }
		}
	}

	public class ConfigManager
	{
		public static string LIVEZILLA_SUPPORT = ConfigurationManager.AppSettings["LIVEZILLA_SUPPORT"];
		public static string LIVEZILLA_SUPPORT_URL = ConfigurationManager.AppSettings["LIVEZILLA_SUPPORT_URL"];
		public static int PASSWORD_LENGTH = int.Parse(ConfigurationManager.AppSettings["PASSWORD_LENGTH"]);
		public static string ABOUT_US = ConfigurationManager.AppSettings["ABOUT_US"];
		public static string MEMBERSHIP_LINK_TEXT = ConfigurationManager.AppSettings["MEMBERSHIP_LINK_TEXT"];
		public static string TNC_LINK_TEXT = ConfigurationManager.AppSettings["TNC_LINK_TEXT"];
		public static string DISCLAIMER_LINK_TEXT = ConfigurationManager.AppSettings["DISCLAIMER_LINK_TEXT"];
		public static string CONST_STR_CONTACTUS = ConfigurationManager.AppSettings["CONST_STR_CONTACTUS"];
		public static string CONTACTUS_LINK_TEXT = ConfigurationManager.AppSettings["CONTACTUS_LINK_TEXT"];
		public static int PTN_LENGTH = int.Parse(ConfigurationManager.AppSettings["PTN_LENGTH"]);
		public static string SOCIAL_NETWORKING = ConfigurationManager.AppSettings["SOCIAL_NETWORKING"];
		public static string ACTIVEX_FLAG = ConfigurationManager.AppSettings["ACTIVEX_FLAG"];
	}

	public class AdminConfigManager
	{
		public static string ECIPHER_TNC_FLAG = ConfigurationManager.AppSettings["ECIPHER_TNC_FLAG"];
	}
}
