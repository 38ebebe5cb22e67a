<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="NewDetails" ValidateRequest="false" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" /> <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonAdd_Click" /></p>
    <table>
        <tr><td><dx:ASPxLabel ID="ASPxLabel1" runat="server" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxName" runat="server" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabel3" runat="server" /></td><td><dx:ASPxDateEdit ID="ASPxDateEditStart" runat="server" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabel4" runat="server" /></td><td><dx:ASPxDateEdit ID="ASPxDateEditStop" runat="server" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabelType" runat="server" /></td><td><dx:ASPxComboBox ID="ASPxComboBoxType" runat="server" ValueField="IdNewsType" TextField="Name" ValueType="System.Guid" /></td></tr>
    </table>
    <p><dx:ASPxLabel ID="ASPxLabelNewsBody" runat="server" /></p>
    <dx:ASPxHtmlEditor ID="DemoHtmlEditor" runat="server" Rows="12" Columns="80" />
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
