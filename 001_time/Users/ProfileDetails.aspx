<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="ProfileDetails" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxButton ID="ASPxButtonBack" runat="server" OnClick="ButtonBack_Click" /> <dx:ASPxButton ID="ButtonAdd" runat="server" OnClick="ButtonSaveProfile_Click" /></p>
    <table>
        <tr><td><dx:ASPxLabel ID="ASPxLabelname" runat="server" /></td><td><dx:ASPxTextBox ID="TextBoxName" runat="server" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabelDescription" runat="server" /></td><td><dx:ASPxTextBox ID="TextBoxDescription" runat="server" /></td></tr>
        <tr><td></td><td><dx:ASPxCheckBox ID="ASPxCheckBoxOnlyIsData" runat="server" /></td></tr>
    </table>
    <p><dx:ASPxLabel ID="ASPxLabel9" runat="server" /></p>
    <dx:ASPxTreeView ID="ASPxTreeView1" runat="server" />
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
