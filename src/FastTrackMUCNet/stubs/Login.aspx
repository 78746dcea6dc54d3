<%-- Stand-in for the larger site's sign-in. --%>
<%@ Page Language="C#" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        Session["User"] = new FT.TradingBL.User { UserId = Request.QueryString["UserId"], GroupId = Request.QueryString["GroupId"], UserInfo = { OMConString = System.Configuration.ConfigurationManager.ConnectionStrings["OM"].ConnectionString } };
        Response.Redirect("~/LBS/BrokerMessages.aspx");
    }
</script>
