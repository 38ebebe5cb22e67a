<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="Common_EditAcount" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <table>
        <tr><td><dx:ASPxLabel ID="LabelOldPass" runat="server" /></td><td><dx:ASPxTextBox ID="txtOldPass" runat="server" TextMode="Password" /></td></tr>
        <tr><td><dx:ASPxLabel ID="LabelPassword" runat="server" /></td><td><dx:ASPxTextBox ID="txtNewPassword1" runat="server" TextMode="Password" /></td></tr>
        <tr><td><dx:ASPxLabel ID="Label1" runat="server" /></td><td><dx:ASPxTextBox ID="txtNewPassword2" runat="server" TextMode="Password" /></td></tr>
    </table>
    <p><dx:ASPxLabel ID="lblErrMsg" runat="server" /></p>
    <p><dx:ASPxButton ID="ASPxButtonSave" runat="server" OnClick="ButtonSave_Click" /></p>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
