<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="time.track.portal.SportTeamClassList" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" /></p>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="IdSportTeamClasses" ClientInstanceName="ASPxGridView1"
        OnRowUpdating="ASPxGridView1_RowUpdating" OnRowDeleting="ASPxGridView1_RowDeleting" OnRowValidating="ASPxGridView1_RowValidating">
        <Columns>
            <dx:GridViewCommandColumn ShowEditButton="true" ShowDeleteButton="true" />
            <dx:GridViewDataTextColumn FieldName="IdSportTeamClasses" Caption=" " ReadOnly="true">
                <DataItemTemplate><a href='SportTeamClassDetails.aspx?id=<%# Eval("IdSportTeamClasses") %>'>See</a></DataItemTemplate>
            </dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn FieldName="Code" />
            <dx:GridViewDataTextColumn FieldName="Name" />
            <dx:GridViewDataCheckColumn FieldName="Enable" />
        </Columns>
    </dx:ASPxGridView>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
