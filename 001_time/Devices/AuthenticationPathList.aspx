<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="AuthenticationPathList" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2><dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" /></p>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="IdAuthenticationPath" ClientInstanceName="ASPxGridView1" OnRowDeleting="ASPxGridView1_RowDeleting">
        <Columns>
            <dx:GridViewCommandColumn ShowDeleteButton="true" />
            <dx:GridViewDataTextColumn FieldName="IdAuthenticationPath" />
            <dx:GridViewDataDateColumn FieldName="CreatedAt" />
        </Columns>
    </dx:ASPxGridView>
</asp:Content>
