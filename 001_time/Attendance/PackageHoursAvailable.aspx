<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="time.track.portal.PackageHoursAvailable" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /><dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
            <p>
                <dx:ASPxLabel ID="ASPxLabelDepartamento" runat="server" />
                <uc:SelectionTree ID="SelectionTree" runat="server" Type="DepartmentsEmployeesAll" />
                <dx:ASPxButton ID="ASPxButton2" runat="server" OnClick="ASPxButtonConsult_Click" />
            </p>
            <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="IdEmployee">
                <Columns>
                    <dx:GridViewDataTextColumn FieldName="Number" Name="number" />
                    <dx:GridViewDataTextColumn FieldName="Name" Name="name" />
                    <dx:GridViewDataTextColumn FieldName="DepartmentName" Name="department" />
                    <dx:GridViewDataDateColumn FieldName="Date" Name="date" />
                    <dx:GridViewDataTextColumn FieldName="BalanceHoursFormat" Caption="Balance" />
                </Columns>
            </dx:ASPxGridView>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
