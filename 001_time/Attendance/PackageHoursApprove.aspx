<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="time.track.portal.PackageHoursApprove" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /><dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
            <p>
                <dx:ASPxLabel ID="ASPxLabelDepartamento" runat="server" />
                <uc:SelectionTree ID="SelectionTree" runat="server" Type="DepartmentsEmployeesAll" />
                <dx:ASPxCheckBox ID="ASPxCheckBoxShowDeleted" runat="server" Text="Discarded" />
                <dx:ASPxButton ID="ASPxButton2" runat="server" OnClick="ASPxButtonConsult_Click" />
            </p>
            <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="IdHoursPackageResume" ClientInstanceName="grid"
                OnRowDeleting="ASPxGridView1_RowDeleting" OnCustomCallback="ASPxGridView1_CustomCallback" OnCustomButtonInitialize="ASPxGridView1_CustomButtonInitialize">
                <Columns>
                    <dx:GridViewCommandColumn ShowSelectCheckbox="true">
                        <CustomButtons>
                            <dx:GridViewCommandColumnCustomButton ID="approveButton" Text="Approve" />
                            <dx:GridViewCommandColumnCustomButton ID="deleteButton" Text="Discard" />
                        </CustomButtons>
                    </dx:GridViewCommandColumn>
                    <dx:GridViewDataTextColumn FieldName="Number" Name="number" />
                    <dx:GridViewDataTextColumn FieldName="Name" Name="name" />
                    <dx:GridViewDataTextColumn FieldName="DepartmentName" Name="department" />
                    <dx:GridViewDataDateColumn FieldName="Date" Name="date" />
                    <dx:GridViewDataColumn Name="total" Caption="Total">
                        <DataItemTemplate><%# Eval("HourPackageResume.Total") %></DataItemTemplate>
                    </dx:GridViewDataColumn>
                    <dx:GridViewDataCheckColumn FieldName="Approved" Name="approved" />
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
