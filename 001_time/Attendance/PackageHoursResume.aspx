<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="time.track.portal.PackageHoursResume" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /><dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
            <p>
                <dx:ASPxLabel ID="ASPxLabelDepartamento" runat="server" />
                <uc:SelectionTree ID="SelectionTree" runat="server" Type="DepartmentsEmployeesAll" />
            </p>
            <p>
                <dx:ASPxLabel ID="ASPxLabel4" runat="server" />
                <dx:ASPxDateEdit ID="ASPxDateEditStart" runat="server" />
                <dx:ASPxLabel ID="ASPxLabel3" runat="server" />
                <dx:ASPxDateEdit ID="ASPxDateEditEnd" runat="server" />
                <dx:ASPxButton ID="ASPxButton2" runat="server" OnClick="ASPxButtonConsult_Click" />
            </p>
            <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="IdHoursPackageResume" ClientInstanceName="grid"
                OnRowDeleting="ASPxGridView1_RowDeleting" OnCustomCallback="ASPxGridView1_CustomCallback" OnCustomButtonInitialize="ASPxGridView1_CustomButtonInitialize">
                <Columns>
                    <dx:GridViewCommandColumn>
                        <CustomButtons>
                            <dx:GridViewCommandColumnCustomButton ID="approveButton" Text="Approve" />
                            <dx:GridViewCommandColumnCustomButton ID="disapproveButton" Text="Disapprove" />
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
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
