<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="DepartmentDetails" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" /> <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonAdd_Click" /></p>
    <table>
        <tr><td><dx:ASPxLabel ID="ASPxLabelName" runat="server" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxName" runat="server" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabelCode" runat="server" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxCode" runat="server" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabelDescription" runat="server" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxDescription" runat="server" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabelCss" runat="server" Text="CSS:" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxCss" runat="server" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabelDepartment" runat="server" /></td><td><uc:SelectionTree ID="SelectionTree" runat="server" Type="DepartmentsAll" AllowFocusedNode="true" /></td></tr>
    </table>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
