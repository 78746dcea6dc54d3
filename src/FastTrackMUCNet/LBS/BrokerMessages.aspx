<%@ Page Language="C#" Src="BrokerMessages.aspx.cs" Inherits="BrokerMessages" %>
<%@ Register TagPrefix="uc" TagName="PageMenu" Src="~/UserControls/PageMenuMUC.ascx" %>
<%@ Register TagPrefix="uc" TagName="ReportGrid" Src="~/UserControls/FTReportGridUC.ascx" %>
<%@ Register TagPrefix="ft" Namespace="FTWebControl" %>
<html>
<head><title>Broker Messages</title><%= strCSS %></head>
<body>
<form id="frmBrokerMessages" runat="server">
    <uc:PageMenu ID="PMUC1" runat="server" />
    <div id="divRefresh" runat="server"><ft:FTWebLinkButton ID="lnkRefresh" runat="server" Text="Refresh" OnClick="lnkRefresh_Click" /></div>
    <uc:ReportGrid ID="FTReportGridUC1" runat="server" />
    <asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" />
</form>
</body>
</html>
