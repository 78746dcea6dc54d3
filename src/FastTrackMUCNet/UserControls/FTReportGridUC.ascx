<%@ Control Language="C#" Inherits="FTReportGridUC" %>
<asp:GridView ID="gvReport" runat="server" AllowPaging="true" OnRowDataBound="gvReport_RowDataBound" OnPageIndexChanging="gvReport_PageIndexChanging" />
<asp:Panel ID="pnlControls" runat="server" Visible="false">
    <asp:ImageButton ID="ibtnExport" runat="server" AlternateText="Export to Excel" OnClick="ibtnExport_Click" />
    <asp:TextBox ID="txtEmail" runat="server" />
    <asp:Button ID="btnEmail" runat="server" Text="E-mail" OnClick="btnEmail_Click" />
</asp:Panel>
