<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="CanteenPlatesList" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" /></p>
    <p><dx:ASPxLabel ID="ASPxLabel000" runat="server" Text="Plate types:" /> <uc:SelectionTree ID="SelectionTree" runat="server" Type="CanteenPlatesType" />
        <dx:ASPxButton ID="ASPxButtonConsult" runat="server" Text="Consult" OnClick="ASPxButtonConsult_Click" /></p>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="id" ClientInstanceName="ASPxGridView1" OnRowDeleting="ASPxGridView1_RowDeleting">
        <Columns>
            <dx:GridViewCommandColumn ShowDeleteButton="true" />
            <dx:GridViewDataTextColumn FieldName="id" Caption=" ">
                <DataItemTemplate><a href='CanteenPlatesCreateEdit.aspx?id=<%# Eval("id") %>'>Edit</a></DataItemTemplate>
            </dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn FieldName="plateType" Caption="Plate type" />
            <dx:GridViewDataTextColumn FieldName="name" Caption="Name" />
        </Columns>
    </dx:ASPxGridView>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
