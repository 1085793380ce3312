<%@ Page Language="C#" CodeFile="ExecutiveLogin.aspx.cs" Inherits="ExecutiveLogin" %>
<html><body><form runat="server">
<asp:TextBox ID="txtUserName" runat="server" />
<asp:TextBox ID="txtPassword" runat="server" TextMode="Password" />
<asp:Button ID="btnLogin" runat="server" Text="Login" OnClick="btnLogin_Click" />
<asp:Label ID="lblMessage" runat="server" />
</form></body></html>
