<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="Portal.Sport.SportClassList" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" /></p>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="IdSportClasses" ClientInstanceName="ASPxGridView1"
        OnRowUpdating="ASPxGridView1_RowUpdating" OnRowDeleting="ASPxGridView1_RowDeleting" OnRowValidating="ASPxGridView1_RowValidating">
        <Columns>
            <dx:GridViewCommandColumn ShowEditButton="true" ShowDeleteButton="true" />
            <dx:GridViewDataTextColumn FieldName="IdSportClasses" Caption=" " ReadOnly="true">
                <DataItemTemplate><a href='SportClassDetails.aspx?id=<%# Eval("IdSportClasses") %>'>See</a></DataItemTemplate>
            </dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn FieldName="Code" />
            <dx:GridViewDataTextColumn FieldName="Name" />
            <dx:GridViewDataTextColumn FieldName="Description" />
            <dx:GridViewDataCheckColumn FieldName="Enable" />
            <dx:GridViewDataTimeEditColumn FieldName="Start" />
            <dx:GridViewDataTimeEditColumn FieldName="Stop" />
        </Columns>
    </dx:ASPxGridView>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
