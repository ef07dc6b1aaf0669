<%-- Sign-in stand-in: the real sign-in service is not rebuilt. It makes a User from the request's own parameters, stores it through SessionManager and opens the site. --%>
<%@ Page Language="C#" %>
<%@ Import Namespace="FT.TradingBL" %>
<script runat="server">
	protected void Page_Load(object sender, EventArgs e)
	{
		SessionManager.GetLoggedinUser = new User
		{
			UserId = Request["UserId"],
			UserName = Request["UserName"],
			GroupId = Request["GroupId"],
			VendorId = Request["VendorId"],
			IsCipherLnkEnabled = Request["IsCipherLnkEnabled"] == "true",
			LastLoginMACAddr = Request["LastLoginMACAddr"],
			AuthMsg = Request["AuthMsg"],
			DateLastLogin = Context.Timestamp,
			LastLoginIPAddr = Request.UserHostAddress
		};
		Response.Redirect("../src/Default.aspx");
	}
</script>
