<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="AuxiliaryTables_Countries" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="IdCountry" ClientInstanceName="ASPxGridView1"
        OnRowInserting="ASPxGridView1_RowInserting" OnRowUpdating="ASPxGridView1_RowUpdating" OnRowDeleting="ASPxGridView1_RowDeleting"
        OnRowValidating="ASPxGridView1_RowValidating" OnHtmlRowPrepared="ASPxGridView1_HtmlRowPrepared">
        <Columns>
            <dx:GridViewCommandColumn ShowSelectCheckbox="true" ShowNewButtonInHeader="true" ShowEditButton="true" ShowDeleteButton="true" />
            <dx:GridViewDataTextColumn FieldName="Name" Caption="Name" />
        </Columns>
    </dx:ASPxGridView>
    <p><dx:ASPxButton ID="ASPxButtonDelete" runat="server" Text="Delete selected" OnClick="ASPxButtonDelete_Click" /></p>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
