<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="ReportWarningsDocumentsEmployees" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxLabel ID="ASPxLabelDep" runat="server" />
        <dx:ASPxDropDownEdit ID="ASPxDropDownEdit1" runat="server">
            <DropDownWindowTemplate>
                <dx:ASPxListBox ID="listBox" runat="server" ValueField="IdWarnings" TextField="Title" />
            </DropDownWindowTemplate>
        </dx:ASPxDropDownEdit></p>
    <p><dx:ASPxLabel ID="ASPxLabel1" runat="server" Text="Employees:" /> <uc:SelectionTree ID="SelectionTree" runat="server" Type="DepartmentsEmployeesAll" /></p>
    <p><dx:ASPxLabel ID="ASPxLabel3" runat="server" Text="Start date:" /> <dx:ASPxDateEdit ID="ASPxDateEdit1" runat="server" /></p>
    <p><dx:ASPxLabel ID="ASPxLabel2" runat="server" Text="End date:" /> <dx:ASPxDateEdit ID="ASPxDateEdit2" runat="server" /></p>
    <p><dx:ASPxButton ID="ASPxButtonReport" runat="server" OnClick="ButtonGenerateReport_Click" /></p>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="Title" />
            <dx:GridViewDataTextColumn FieldName="DocumentName" />
            <dx:GridViewDataTextColumn FieldName="Number" />
            <dx:GridViewDataTextColumn FieldName="Name" />
            <dx:GridViewDataTextColumn FieldName="Department" />
            <dx:GridViewDataCheckColumn FieldName="Readed" />
            <dx:GridViewDataDateColumn FieldName="DateReaded" />
            <dx:GridViewDataCheckColumn FieldName="Download" />
            <dx:GridViewDataDateColumn FieldName="DateDownload" />
        </Columns>
    </dx:ASPxGridView>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
