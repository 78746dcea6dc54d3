<%@ Control Language="C#" Inherits="FTReportGridUC" %>
<asp:GridView ID="gvReport" runat="server" AllowPaging="true" />
<asp:Panel ID="pnlControls" runat="server" Visible="false">
<asp:ImageButton ID="ibtnExport" runat="server" AlternateText="Export" />
<asp:TextBox ID="txtEmail" runat="server" />
<asp:Button ID="btnEmail" runat="server" Text="E-mail" />
</asp:Panel>
