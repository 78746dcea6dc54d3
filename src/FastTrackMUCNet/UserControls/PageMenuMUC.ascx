<%@ Control Language="C#" Inherits="PageMenuMUC" %>
<asp:Label ID="lblMenu" runat="server" />
