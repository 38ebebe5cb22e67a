<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="ConsultSequentialScales" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2><dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" /></p>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" ClientInstanceName="gridSequentialScales" KeyFieldName="idScheduleSequence"
        OnRowDeleting="ASPxGridView1_RowDeleting" OnHtmlRowCreated="ASPxGridView1_HtmlRowCreated">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="name" Name="name" />
            <dx:GridViewCommandColumn Name="delete" ShowDeleteButton="true" />
        </Columns>
    </dx:ASPxGridView>
</asp:Content>
