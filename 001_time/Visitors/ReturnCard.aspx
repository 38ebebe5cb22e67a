<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="ReturnCard" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxLabel ID="ASPxLabelCardNumber" runat="server" Text="Card number:" /> <dx:ASPxTextBox ID="ASPxTextBoxCardNumber" runat="server" />
        <dx:ASPxButton ID="ASPxButtonConsult" runat="server" OnClick="ASPxButtonConsult_Click" /></p>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="IdVisitorCardRequisition">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="Number" />
            <dx:GridViewDataTextColumn FieldName="Name" />
            <dx:GridViewDataTextColumn FieldName="CardNumber" />
            <dx:GridViewDataDateColumn FieldName="RequisitionDate" />
            <dx:GridViewDataDateColumn FieldName="ExpiringDate" />
        </Columns>
    </dx:ASPxGridView>
    <p><dx:ASPxCheckBox ID="ASPxCheckBoxDisableVisitor" runat="server" Text="Deactivate visitor" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxRemoveFromDevice" runat="server" Text="Remove from devices" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxDisassociateVisitor" runat="server" Text="Remove associations" /></p>
    <p><dx:ASPxButton ID="ASPxButtonReturn" runat="server" Text="Return card" OnClick="ASPxButtonReturn_Click" /></p>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
