<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="time.track.SchedulesChangesList" %>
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
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="idSchedulesChange" OnHtmlRowCreated="ASPxGridView1_HtmlRowCreated">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="number" Name="number" />
            <dx:GridViewDataTextColumn FieldName="name" Name="name" />
            <dx:GridViewDataTextColumn FieldName="department" Name="department" />
            <dx:GridViewDataDateColumn FieldName="date" Name="date" Caption="Date" />
            <dx:GridViewDataTextColumn FieldName="scheduleBefore" Name="scheduleBefore" Caption="Schedule before" />
            <dx:GridViewDataTextColumn FieldName="scheduleAfter" Name="scheduleAfter" Caption="Schedule after" />
            <dx:GridViewDataTextColumn Name="alterarEstado" Caption="Status">
                <DataItemTemplate>
                    <asp:Image ID="ImagePending" runat="server" AlternateText="Pending" />
                    <asp:Image ID="ImageApproved" runat="server" AlternateText="Approved" />
                    <asp:Image ID="ImageNotApproved" runat="server" AlternateText="Refused" />
                    <asp:ImageButton ID="ButtonAprovar" runat="server" AlternateText="Approve" CommandArgument='<%# Eval("idSchedulesChange") %>' OnCommand="ButtonAprovar_Command" />
                    <asp:ImageButton ID="ButtonRecusar" runat="server" AlternateText="Refuse" CommandArgument='<%# Eval("idSchedulesChange") %>' OnCommand="ButtonRecusar_Command" />
                    <asp:ImageButton ID="ImageButtonDisapprove" runat="server" AlternateText="Disapprove" CommandArgument='<%# Eval("idSchedulesChange") %>' OnCommand="ImageButtonDisapprove_Command" />
                </DataItemTemplate>
            </dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
</asp:Content>
