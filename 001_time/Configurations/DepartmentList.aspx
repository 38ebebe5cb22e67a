<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="DepartmentList" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2><dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" /></p>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="IdDepartment" ClientInstanceName="ASPxGridView1">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="Name" Caption="Name">
                <DataItemTemplate><a href='DepartmentDetails.aspx?idDepartment=<%# Eval("IdDepartment") %>'><%# HttpUtility.HtmlEncode(Eval("Name")) %></a></DataItemTemplate>
            </dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn FieldName="Code" Caption="Code" />
            <dx:GridViewDataTextColumn FieldName="Description" Caption="Description" />
        </Columns>
    </dx:ASPxGridView>
</asp:Content>
