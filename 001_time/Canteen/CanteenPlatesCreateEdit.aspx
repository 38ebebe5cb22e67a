<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="CanteenPlatesCreateEdit" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxLabel ID="ASPxLabelName" runat="server" /> <dx:ASPxTextBox ID="ASPxTextBoxName" runat="server" /></p>
    <p><dx:ASPxLabel ID="ASPxLabelFather" runat="server" Text="Plate type:" /> <uc:SelectionTree ID="SelectionTree" runat="server" Type="CanteenPlatesType" AllowFocusedNode="true" /></p>
    <p><dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonAdd_Click" /> <dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" /></p>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
