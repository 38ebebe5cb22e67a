<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="AlertList" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" />
        <dx:ASPxButton ID="ButtonExportAlertsEmails" runat="server" Text="E-mails sent" OnClick="ButtonExportAlertsEmails_Click" /></p>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="IdAlerts" ClientInstanceName="ASPxGridView1" OnRowDeleting="ASPxGridView1_RowDeleting">
        <Columns>
            <dx:GridViewCommandColumn ShowDeleteButton="true" />
            <dx:GridViewDataTextColumn FieldName="IdAlerts" Caption=" " ReadOnly="true">
                <DataItemTemplate><a href='AlertDetails.aspx?idAlerts=<%# Eval("IdAlerts") %>'>See</a></DataItemTemplate>
            </dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn FieldName="Name" Caption="Name" />
            <dx:GridViewDataTextColumn FieldName="Time" Caption="Time" />
            <dx:GridViewDataDateColumn FieldName="Date" Caption="Date" />
            <dx:GridViewDataCheckColumn FieldName="Active" Caption="Active" />
            <dx:GridViewDataCheckColumn FieldName="Repeat" Caption="Repeat" />
        </Columns>
    </dx:ASPxGridView>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
