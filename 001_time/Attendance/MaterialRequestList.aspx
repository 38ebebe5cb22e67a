<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="MaterialRequestList" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /><dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
            <p><dx:ASPxButton ID="ASPxButtonNew" runat="server" OnClick="ASPxButtonNew_Click" /></p>
            <p>
                <dx:ASPxLabel ID="ASPxLabel3" runat="server" />
                <uc:SelectionTree ID="SelectionTree" runat="server" Type="DepartmentsEmployeesAll" />
            </p>
            <p>
                <dx:ASPxLabel ID="ASPxLabel000" runat="server" />
                <dx:ASPxDateEdit ID="ASPxDateEdit1" runat="server" />
                <dx:ASPxLabel ID="ASPxLabel1" runat="server" />
                <dx:ASPxDateEdit ID="ASPxDateEdit2" runat="server" />
            </p>
            <p>
                <dx:ASPxLabel ID="ASPxLabelFilter" runat="server" />
                <dx:ASPxRadioButtonList ID="ASPxRadioButtonList" runat="server">
                    <Items>
                        <dx:ListEditItem Value="0" Selected="true" />
                        <dx:ListEditItem Value="1" />
                        <dx:ListEditItem Value="2" />
                        <dx:ListEditItem Value="3" />
                    </Items>
                </dx:ASPxRadioButtonList>
                <dx:ASPxButton ID="ASPxButtonConsult" runat="server" OnClick="ASPxButtonConsult_Click" />
            </p>
            <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="IdMaterialRequest" ClientInstanceName="grid" OnHtmlRowCreated="ASPxGridView1_HtmlRowCreated">
                <Columns>
                    <dx:GridViewDataTextColumn FieldName="Number" Name="number" />
                    <dx:GridViewDataTextColumn FieldName="Name" Name="name" />
                    <dx:GridViewDataTextColumn FieldName="DepartmentName" Name="department" />
                    <dx:GridViewDataComboBoxColumn FieldName="IdMaterialRequestOptions" Caption="Material">
                        <PropertiesComboBox ValueField="Id" TextField="Name" />
                    </dx:GridViewDataComboBoxColumn>
                    <dx:GridViewDataColumn Name="createdAt" Caption="Date">
                        <DataItemTemplate><%# Eval("MaterialRequest.CreatedAt") %></DataItemTemplate>
                    </dx:GridViewDataColumn>
                    <dx:GridViewDataColumn Name="status" Caption="Status">
                        <DataItemTemplate>
                            <asp:Image ID="ImagePending" runat="server" AlternateText="Pending" />
                            <asp:Image ID="ImageApproved" runat="server" AlternateText="Approved" />
                            <asp:Image ID="ImageNotApproved" runat="server" AlternateText="Rejected" />
                        </DataItemTemplate>
                    </dx:GridViewDataColumn>
                    <dx:GridViewDataColumn Name="alterarEstado" Caption=" ">
                        <DataItemTemplate>
                            <asp:ImageButton ID="ButtonAprovar" runat="server" AlternateText="Approve" CommandArgument='<%# Eval("IdMaterialRequest") %>' OnCommand="ButtonAprovar_Command" />
                            <asp:ImageButton ID="ButtonRecusar" runat="server" AlternateText="Reject" CommandArgument='<%# Eval("IdMaterialRequest") %>' OnCommand="ButtonRecusar_Command" />
                            <asp:ImageButton ID="ImageButtonDisapprove" runat="server" AlternateText="Reopen" CommandArgument='<%# Eval("IdMaterialRequest") %>' OnCommand="ImageButtonDisapprove_Command" />
                        </DataItemTemplate>
                    </dx:GridViewDataColumn>
                </Columns>
            </dx:ASPxGridView>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
