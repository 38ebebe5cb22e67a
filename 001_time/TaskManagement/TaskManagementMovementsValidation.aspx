<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="TaskManagementMovementsValidation" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxLabel ID="ASPxLabelDepartamento" runat="server" /> <uc:SelectionTree ID="SelectionTree" runat="server" Type="DepartmentsEmployeesAll" /></p>
    <p><dx:ASPxLabel ID="ASPxLabel3" runat="server" /> <dx:ASPxDateEdit ID="ASPxDateEdit1" runat="server" />
        <dx:ASPxLabel ID="ASPxLabel2" runat="server" /> <dx:ASPxDateEdit ID="ASPxDateEdit2" runat="server" />
        <dx:ASPxButton ID="ASPxButton2" runat="server" OnClick="ASPxButtonConsult_Click" /></p>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="idWorkResume" OnHtmlRowPrepared="ASPxGridView1_HtmlRowPrepared">
        <Columns>
            <dx:GridViewCommandColumn ShowSelectCheckbox="true" />
            <dx:GridViewDataTextColumn FieldName="number" Caption="Number" />
            <dx:GridViewDataTextColumn FieldName="name" Caption="Name" />
            <dx:GridViewDataTextColumn FieldName="department" Caption="Department" />
            <dx:GridViewDataTextColumn FieldName="date" Caption="Date" />
            <dx:GridViewDataTextColumn FieldName="mov1" Caption="1" />
            <dx:GridViewDataTextColumn FieldName="mov2" Caption="2" />
            <dx:GridViewDataTextColumn FieldName="mov3" Caption="3" />
            <dx:GridViewDataTextColumn FieldName="mov4" Caption="4" />
            <dx:GridViewDataTextColumn FieldName="mov5" Caption="5" />
            <dx:GridViewDataTextColumn FieldName="mov6" Caption="6" />
            <dx:GridViewDataTextColumn FieldName="mov7" Caption="7" />
            <dx:GridViewDataTextColumn FieldName="mov8" Caption="8" />
            <dx:GridViewDataTextColumn FieldName="mov9" Caption="9" />
            <dx:GridViewDataTextColumn FieldName="mov10" Caption="10" />
            <dx:GridViewDataTextColumn FieldName="tasks" Caption="Tasks" />
            <dx:GridViewDataTextColumn FieldName="total" Caption="Total" />
            <dx:GridViewDataCheckColumn FieldName="validatedForExport" Caption="Validated" />
            <dx:GridViewDataTextColumn Name="Validate" Caption=" ">
                <DataItemTemplate>
                    <asp:ImageButton ID="ButtonAprovar" runat="server" AlternateText="Approve" CommandArgument='<%# Eval("idWorkResume") %>' OnCommand="ButtonAprovar_Command" />
                    <asp:ImageButton ID="ButtonRecusar" runat="server" AlternateText="Refuse" CommandArgument='<%# Eval("idWorkResume") %>' OnCommand="ButtonRecusar_Command" />
                </DataItemTemplate>
            </dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <p><dx:ASPxButton ID="ASPxButtonApproveSelected" runat="server" Text="Approve selected" OnClick="ASPxButtonApproveSelected_Click" />
        <dx:ASPxButton ID="ASPxButtonDeleteSelected" runat="server" Text="Refuse selected" OnClick="ASPxButtonDeleteSelected_Click" /></p>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
