<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="EmployeeWorkResume" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /><dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
            <p>
                <dx:ASPxLabel ID="ASPxLabelDepartamento" runat="server" />
                <uc:SelectionTree ID="SelectionTree" runat="server" Type="DepartmentsEmployeesAll" />
            </p>
            <p>
                <dx:ASPxLabel ID="ASPxLabel3" runat="server" />
                <dx:ASPxComboBox ID="ASPxComboBoxYear" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxComboBoxYear_SelectedIndexChanged" />
                <dx:ASPxLabel ID="ASPxLabel000" runat="server" />
                <dx:ASPxComboBox ID="ASPxComboBoxMonth" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxComboBoxMonth_SelectedIndexChanged" />
                <dx:ASPxButton ID="ASPxButtonConsult" runat="server" OnClick="ButtonLoad_Click" />
            </p>
            <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="idEmployee">
                <Columns>
                    <dx:GridViewDataTextColumn FieldName="emplName" Name="name" />
                    <dx:GridViewDataTextColumn FieldName="minWorkHours" Caption="Expected" />
                    <dx:GridViewDataTextColumn FieldName="efectiveWorkHours" Caption="Effective" />
                    <dx:GridViewDataTextColumn FieldName="extraHours" Caption="Overtime" />
                    <dx:GridViewDataTextColumn FieldName="saldoHoras" Caption="Balance" />
                    <dx:GridViewDataCheckColumn FieldName="val" Name="closed" Caption="Closed" />
                    <dx:GridViewDataColumn Name="details" Caption=" ">
                        <DataItemTemplate>
                            <asp:LinkButton ID="ImageButtonDetails" runat="server" Text="..." CommandArgument='<%# Eval("idEmployee") %>' OnCommand="ImageButtonDetails_Command" />
                        </DataItemTemplate>
                    </dx:GridViewDataColumn>
                </Columns>
            </dx:ASPxGridView>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
