<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="ReportEmployeesDataChangedHistoric" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="IdEmployeesDataChanged">
        <Columns>
            <dx:GridViewDataDateColumn FieldName="Date" />
            <dx:GridViewDataTextColumn FieldName="Number" />
            <dx:GridViewDataTextColumn FieldName="Name" />
            <dx:GridViewDataTextColumn FieldName="Department" />
            <dx:GridViewDataTextColumn FieldName="NameType" />
            <dx:GridViewDataTextColumn FieldName="NameField" />
            <dx:GridViewDataTextColumn FieldName="OldValueText" />
            <dx:GridViewDataTextColumn FieldName="ValueText" />
            <dx:GridViewDataCheckColumn FieldName="Approved" />
            <dx:GridViewDataTextColumn FieldName="UserName" />
        </Columns>
    </dx:ASPxGridView>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
