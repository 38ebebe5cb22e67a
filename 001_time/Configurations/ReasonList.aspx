<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="time.track.portal.Configurations.ReasonList" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" /></p>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="IdReasons" ClientInstanceName="ASPxGridView1"
        OnRowUpdating="ASPxGridView1_RowUpdating" OnRowDeleting="ASPxGridView1_RowDeleting" OnRowValidating="ASPxGridView1_RowValidating"
        OnHtmlDataCellPrepared="ASPxGridViewRules_HtmlDataCellPrepared">
        <Columns>
            <dx:GridViewCommandColumn ShowEditButton="true" ShowDeleteButton="true" />
            <dx:GridViewDataTextColumn Name="colorPreview" FieldName="Name" Caption="Preview" ReadOnly="true" />
            <dx:GridViewDataTextColumn FieldName="Code" Caption="Code" />
            <dx:GridViewDataTextColumn FieldName="Abbreviation" Caption="Abbreviation" />
            <dx:GridViewDataTextColumn FieldName="Name" Caption="Name" />
            <dx:GridViewDataTextColumn FieldName="Description" Caption="Description" />
            <dx:GridViewDataCheckColumn FieldName="WorkDays" Caption="Work days" />
            <dx:GridViewDataCheckColumn FieldName="CalendarDays" Caption="Calendar days" />
        </Columns>
    </dx:ASPxGridView>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
