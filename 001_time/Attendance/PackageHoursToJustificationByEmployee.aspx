<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="PackageHoursToJustificationByEmployee" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /><dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
            <p>
                <dx:ASPxLabel ID="ASPxLabelDepartamento" runat="server" />
                <uc:SelectionTree ID="SelectionTree" runat="server" Type="DepartmentsEmployeesAll" />
                <dx:ASPxButton ID="ASPxButton2" runat="server" OnClick="ASPxButtonConsult_Click" />
            </p>
            <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="IdHoursPackageResume" ClientInstanceName="grid"
                OnRowUpdating="ASPxGridView1_RowUpdating" OnRowDeleting="ASPxGridView1_RowDeleting" OnCustomCallback="ASPxGridView1_CustomCallback">
                <Columns>
                    <dx:GridViewCommandColumn ShowSelectCheckbox="true" ShowEditButton="true" ShowDeleteButton="true" />
                    <dx:GridViewDataTextColumn FieldName="Number" Name="number" ReadOnly="true" />
                    <dx:GridViewDataTextColumn FieldName="Name" Name="name" ReadOnly="true" />
                    <dx:GridViewDataTextColumn FieldName="DepartmentName" Name="department" ReadOnly="true" />
                    <dx:GridViewDataDateColumn FieldName="Date" Name="date" ReadOnly="true" />
                    <dx:GridViewDataColumn Name="total" Caption="Total">
                        <DataItemTemplate><%# Eval("HourPackageResume.Total") %></DataItemTemplate>
                    </dx:GridViewDataColumn>
                    <dx:GridViewDataCheckColumn FieldName="Approved" Name="approved" ReadOnly="true" />
                    <dx:GridViewDataTextColumn FieldName="NotesByEmployee" Caption="Notes" />
                </Columns>
            </dx:ASPxGridView>
            <p>
                <dx:ASPxButton ID="ASPxButtonApproveSelected" runat="server" OnClick="ASPxButtonApproveSelected_Click" />
                <dx:ASPxButton ID="ASPxButtonDeleteSelected" runat="server" OnClick="ASPxButtonDeleteSelected_Click" />
            </p>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
