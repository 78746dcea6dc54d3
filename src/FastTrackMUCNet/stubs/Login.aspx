<%-- Stand-in for the larger site's sign-in: signs in the UserId and GroupId of the query string, then opens the report. --%>
<%@ Page Language="C#" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        FT.TradingBL.User objUser = new FT.TradingBL.User();
        objUser.UserId = Request.QueryString["UserId"];
        objUser.GroupId = Request.QueryString["GroupId"];
        objUser.UserInfo.OMConString = System.Configuration.ConfigurationManager.ConnectionStrings["OM"].ConnectionString;
        Session["User"] = objUser;
        Response.Redirect("~/LBS/BrokerMessages.aspx");
    }
</script>
