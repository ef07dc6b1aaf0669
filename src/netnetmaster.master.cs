/*
 * Fills the master page for a logged-in user on the first (non-postback) request. It copies user
 * details, configured link texts and proxy values from the request into public fields that the
 * markup reads, loads the footer HTML from a file through the ASP.NET cache, and shows or hides
 * optional panels by configuration flags. Page_Load drives everything and calls LoadFooterDiv and
 * SetProxyDetails only when the request is not a postback. Exceptions in Page_Load and
 * LoadFooterDiv are logged rather than thrown, so a failure part-way leaves the later fields at
 * their initial values.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FTWebControl;
using FT.TradingBL;
using FT.GenericBL;
using System.Resources;
using System.Threading;
using System.IO;

namespace FT
{
	public partial class NetNetMaster : BaseMaster
	{
		public string strUserId=string.Empty;
		public string strGroupId=string.Empty;
		public string strMembership=string.Empty;
		public string strTnC=string.Empty;
		public string strDisclaimer=string.Empty;
		public string strAuthMsg=string.Empty;
		public string strLastLoginTime=string.Empty;
		public string strLastLoginIPAddr=string.Empty;
		public string strLastLoginMACAddr=string.Empty;
		public string strProxyEnabled = "false";
		public string strProxyIP=String.Empty;
		public string strProxyPort=String.Empty;
		public string strProxyUserId=String.Empty;
		public string strProxyPassword=String.Empty;
        public string strActiveXFlag = string.Empty;
        public string strDisplayName = string.Empty;
        public string strHoverName = string.Empty;
        /// <summary>
        /// Maximum number of user-name characters kept in strDisplayName; the full name still goes
        /// to strHoverName.
        /// </summary>
        public int iUserNameChars = 40;
        public string strAboutUs = string.Empty;
		public string strCipherDisc = string.Empty;
		/// <summary>
		/// Runs once per page instance, when the field initializer executes, before Page_Load.
		/// </summary>
		protected string strOtpMsg = MsgManager.GetMsgCodeValue("OTP1");
		protected User objUser;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				lblAuthMsg.Text=strOtpMsg.ToString();

				// The chat-support widget is injected as raw markup on every request, postbacks
				// included, and its base URL comes from configuration.
				if(ConfigManager.LIVEZILLA_SUPPORT=="ON")
				{
					livezillaSupport.Text="<!-- http://www.LiveZilla.net Chat Button Link Code --><div style=\"text-align:center;width:160px;\"><a href='#' onclick=\"javascript:window.open('"+ConfigManager.LIVEZILLA_SUPPORT_URL+"/chat.php','','width=590,height=580,left=0,top=0,resizable=yes,menubar=no,location=no,status=yes,scrollbars=yes')\"><img src=\""+ConfigManager.LIVEZILLA_SUPPORT_URL+"/image.php?id=06\" width=\"160\" height=\"40\" border=\"0\" alt=\"Live Help\"></a></div><div id=\"livezilla_tracking\" style=\"display:none\"></div><script type=\"text/javascript\">var script = document.createElement(\"script\");script.type=\"text/javascript\";var src = \""+ConfigManager.LIVEZILLA_SUPPORT_URL+"/server.php?request=track&output=jcrpt&nse=\"+Math.random();setTimeout(\"script.src=src;document.getElementById('livezilla_tracking').appendChild(script)\",1);</script>";
				}

				// Everything in this block runs only on the first load, so the user-derived fields
				// stay at their defaults on postbacks.
				if(!Page.IsPostBack) 
				{
					// If no logged-in user is found, the first member access below throws, and the
					// catch at the end of the method logs it.
					objUser = SessionManager.GetLoggedinUser;
                    txtPassword.Attributes.Add("maxlength", ConfigManager.PASSWORD_LENGTH.ToString());
					this.strAuthMsg=objUser.AuthMsg;

					this.strCipherDisc = AdminConfigManager.ECIPHER_TNC_FLAG;
					
					this.strLastLoginTime=objUser.DateLastLogin.ToString("MMM dd yyyy hh:mm:ss tt");
					if(objUser.LastLoginIPAddr!=null) 
					{
						this.strLastLoginIPAddr=objUser.LastLoginIPAddr;
					}
					if(objUser.LastLoginMACAddr!=null) 
					{
						this.strLastLoginMACAddr=objUser.LastLoginMACAddr;
					}
                    this.strAboutUs = ConfigManager.ABOUT_US;
					this.strUserId=objUser.UserId;
					this.strGroupId=objUser.GroupId;
					objUser.UserName = objUser.UserName.Trim();
					// Worked example: a 45-character trimmed name is cut to its first 40
					// characters for display, while the hover text keeps all 45.
					if (objUser.UserName.Length > iUserNameChars)
					{
						strDisplayName = objUser.UserName.Substring(0, iUserNameChars);
					}
					else
					{
						strDisplayName = objUser.UserName;
					}
					strHoverName = objUser.UserName;
					this.strMembership=ConfigManager.MEMBERSHIP_LINK_TEXT;
					this.strTnC=ConfigManager.TNC_LINK_TEXT;
					this.strDisclaimer=ConfigManager.DISCLAIMER_LINK_TEXT;
					IndexUC.SetIndexes();
					// Must run after the user fields are set, since it only reads the request and
					// writes the proxy and ActiveX fields.
					SetProxyDetails();
					if (ConfigManager.CONST_STR_CONTACTUS == "ON")
					{
						CustAreaContactUs.Style.Add("display", "");
						lblContactUs.Text = ConfigManager.CONTACTUS_LINK_TEXT;
					}
					else
					{
						CustAreaContactUs.Style.Add("display", "none");
					}
					HtmlGenericControl divHtml = null;

                    // The footer is filled only when a control with this ID exists on the page.
                    if (this.FindControl("CustArea6") != null)
                    {
                        if (Thread.CurrentThread.CurrentUICulture.ToString() == "hi-IN")
                        {
                            // Removing the entry first makes LoadFooterDiv miss the cache and
                            // reread the file, so the Hindi and default footers never serve each
                            // other's cached copy.
                            HttpContext.Current.Cache.Remove("MainPageFooter");
                            divHtml = (HtmlGenericControl)this.FindControl("CustArea6");
                            divHtml.InnerHtml = LoadFooterDiv("../Hindi/Files/CA6.htm", "MainPageFooter");
                        }
                        else
                        {
                            HttpContext.Current.Cache.Remove("MainPageFooter");
                            divHtml = (HtmlGenericControl)this.FindControl("CustArea6");
                            divHtml.InnerHtml = LoadFooterDiv("../Files/CA6.htm", "MainPageFooter");
                        }
                    }


						if(objUser.VendorId=="3")
						{
							txtOtp.MaxLength=ConfigManager.PTN_LENGTH;					
						}

						if (objUser.VendorId == "4" && objUser.IsCipherLnkEnabled == true)
						{
							divGenCipher.Style.Add("display", "block");
						}

					}

				// Evaluated on every request, so the social panel follows the current
				// configuration value even on postbacks.
				if(ConfigManager.SOCIAL_NETWORKING == "ON")
				{
					social.Visible = true;
				}
				else
				{
					social.Visible = false;
				}
				
			}
			catch(Exception ex)
			{
				ErrorLog.WriteLog("NetNetMaster.master","Page_Load",GenericConfigManager.EXCEPTION_STACKTRACE_STATUS,ex);
			}
		}
		/// <summary>
		/// Returns footer HTML either from the cache under strCacheName or by reading the mapped
		/// file and caching it for 20 minutes with absolute expiry. If the file is missing or
		/// reading fails, it returns an empty string and caches nothing.
		/// </summary>
		protected string LoadFooterDiv(string strFilePath, string strCacheName)
		{
			StreamReader strReader = null;
			String htmlString = "";

			try
			{
				if (!CommonMethods.CacheCheck(strCacheName))
				{
					if (System.IO.File.Exists(HttpContext.Current.Server.MapPath(strFilePath)))
					{
						String physicalPath = HttpContext.Current.Server.MapPath(strFilePath);
						strReader = new StreamReader(physicalPath);
						htmlString = strReader.ReadToEnd();
						HttpContext.Current.Cache.Add(strCacheName, htmlString, null, DateTime.Now.AddMinutes(20), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
					}
				}

				else
				{
					// The cache entry may already have expired since the check above, in which
					// case this yields null.
					htmlString = (String)HttpContext.Current.Cache[strCacheName];
				}
			}
			catch(Exception ex)
			{
				ErrorLog.WriteLog("NetNetMaster.master","LoadFooterDiv",GenericConfigManager.EXCEPTION_STACKTRACE_STATUS,ex);
			}
			finally
			{
				// The reader is closed in finally so the file handle is released even when reading
				// or caching throws.
				if (strReader != null)
				{
					strReader.Close();
					strReader.Dispose();
				}
			}

			return htmlString;
		}
		/// <summary>
		/// Proxy flag, IP, port, user ID and the ActiveX flag come from the query string, while the
		/// password comes from the posted form. A missing key leaves that field at its initial
		/// value.
		/// </summary>
		protected void SetProxyDetails() 
		{
			if(Request.QueryString["ProxyEnabled"]!=null) 
			{
				strProxyEnabled=Request.QueryString["ProxyEnabled"];
			}
			// Comparison is exact and case-sensitive, so "True" or "TRUE" leaves every proxy field
			// empty.
			if(strProxyEnabled=="true") 
			{
				if(Request.QueryString["ProxyIP"]!=null) 
				{
					strProxyIP=Request.QueryString["ProxyIP"];
				}
				if(Request.QueryString["ProxyPort"]!=null) 
				{
					strProxyPort=Request.QueryString["ProxyPort"];
				}
				if(Request.QueryString["ProxyUid"]!=null) 
				{
					strProxyUserId=Request.QueryString["ProxyUid"];
				}
				if(Request.Form["ProxyPwd"]!=null) 
				{
					strProxyPassword=Request.Form["ProxyPwd"];
				}

                // The ActiveX value is taken only when the configuration flag is ON and proxy mode
                // is enabled.
                if (ConfigManager.ACTIVEX_FLAG == "ON" && Request.QueryString["ActiveX"]!= null)
                {
                    strActiveXFlag = Request.QueryString["ActiveX"];
                }
			}
		}
	}
}
