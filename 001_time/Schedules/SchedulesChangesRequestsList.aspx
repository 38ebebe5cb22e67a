<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="time.track.SchedulesChangesRequestsList" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2><dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxLabel ID="ASPxLabel3" runat="server" /> <uc:SelectionTree ID="SelectionTree" runat="server" Type="DepartmentsEmployeesAll" /></p>
    <p><dx:ASPxLabel ID="ASPxLabel000" runat="server" /> <dx:ASPxDateEdit ID="ASPxDateEdit1" runat="server" />
       <dx:ASPxLabel ID="ASPxLabel1" runat="server" /> <dx:ASPxDateEdit ID="ASPxDateEdit2" runat="server" /></p>
    <dx:ASPxRadioButtonList ID="ASPxRadioButtonList" runat="server">
        <Items>
            <dx:ListEditItem Value="0" Text="All" Selected="true" />
            <dx:ListEditItem Value="1" Text="Pending" />
            <dx:ListEditItem Value="2" Text="Approved" />
            <dx:ListEditItem Value="3" Text="Refused" />
        </Items>
    </dx:ASPxRadioButtonList>
    <p><dx:ASPxButton ID="ASPxButtonConsult" runat="server" OnClick="ASPxButtonConsult_Click" /></p>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="id" OnHtmlRowCreated="ASPxGridView1_HtmlRowCreated">
        <Columns>
            <dx:GridViewDataDateColumn FieldName="date" Name="date" Caption="Date" />
            <dx:GridViewDataTextColumn FieldName="number1" Caption="Number 1" />
            <dx:GridViewDataTextColumn FieldName="name1" Caption="Employee 1" />
            <dx:GridViewDataTextColumn FieldName="schedule1" Caption="Schedule 1" />
            <dx:GridViewDataTextColumn FieldName="number2" Caption="Number 2" />
            <dx:GridViewDataTextColumn FieldName="name2" Caption="Employee 2" />
            <dx:GridViewDataTextColumn FieldName="schedule2" Caption="Schedule 2" />
            <dx:GridViewDataTextColumn Name="aceitar" Caption="Employee">
                <DataItemTemplate>
                    <asp:Image ID="ImagePending" runat="server" AlternateText="Pending" />
                    <asp:Image ID="ImageApproved" runat="server" AlternateText="Approved" />
                    <asp:Image ID="ImageNotApproved" runat="server" AlternateText="Refused" />
                    <asp:ImageButton ID="ButtonAprovar" runat="server" AlternateText="Approve" CommandArgument='<%# Eval("id") %>' OnCommand="ButtonAprovar_Command" />
                    <asp:ImageButton ID="ButtonRecusar" runat="server" AlternateText="Refuse" CommandArgument='<%# Eval("id") %>' OnCommand="ButtonRecusar_Command" />
                    <asp:ImageButton ID="ImageButtonDisapprove" runat="server" AlternateText="Disapprove" CommandArgument='<%# Eval("id") %>' OnCommand="ImageButtonDisapprove_Command" />
                </DataItemTemplate>
            </dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="aprovar" Caption="Superior">
                <DataItemTemplate>
                    <asp:Image ID="ImagePendingSuperior" runat="server" AlternateText="Pending" />
                    <asp:Image ID="ImageApprovedSuperior" runat="server" AlternateText="Approved" />
                    <asp:Image ID="ImageNotApprovedSuperior" runat="server" AlternateText="Refused" />
                    <asp:ImageButton ID="ButtonAprovarSuperior" runat="server" AlternateText="Approve" CommandArgument='<%# Eval("id") %>' OnCommand="ButtonAprovarSuperior_Command" />
                    <asp:ImageButton ID="ButtonRecusarSuperior" runat="server" AlternateText="Refuse" CommandArgument='<%# Eval("id") %>' OnCommand="ButtonRecusarSuperior_Command" />
                    <asp:ImageButton ID="ImageButtonDisapproveSuperior" runat="server" AlternateText="Disapprove" CommandArgument='<%# Eval("id") %>' OnCommand="ImageButtonDisapproveSuperior_Command" />
                </DataItemTemplate>
            </dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
</asp:Content>
