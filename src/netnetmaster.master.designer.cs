using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace FT
{
	public partial class NetNetMaster
	{
		protected Label lblAuthMsg;
		protected Label lblContactUs;
		protected Literal livezillaSupport;
		protected TextBox txtPassword;
		protected TextBox txtOtp;
		protected HtmlGenericControl CustAreaContactUs;
		protected HtmlGenericControl divGenCipher;
		protected HtmlGenericControl social;
		protected HtmlGenericControl CustArea6;
		protected IndexUC IndexUC;
	}
}
