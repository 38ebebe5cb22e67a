<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="Schedules_SchedulesChangesBetweenEmployees" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2><dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxLabel ID="ASPxLabelDate" runat="server" /> <dx:ASPxDateEdit ID="ASPxDateEdit" runat="server" />
       <dx:ASPxButton ID="ASPxButtonConsult" runat="server" Text="Consult" OnClick="ASPxButtonConsult_Click" /></p>
    <p><dx:ASPxLabel ID="ASPxLabelEmployee1" runat="server" Text="Employee 1:" />
       <uc:SelectionTree ID="SelectionTree1" runat="server" Type="DepartmentsEmployeesAll" AllowFocusedNode="true" />
       <dx:ASPxTextBox ID="ASPxTextBoxEmployee1IdSchedule" runat="server" style="display: none" />
       <dx:ASPxTextBox ID="ASPxTextBoxEmployee1Schedule" runat="server" ReadOnly="true" /></p>
    <p><dx:ASPxLabel ID="ASPxLabelEmployee2" runat="server" Text="Employee 2:" />
       <uc:SelectionTree ID="SelectionTree2" runat="server" Type="DepartmentsEmployeesAll" AllowFocusedNode="true" />
       <dx:ASPxTextBox ID="ASPxTextBoxEmployee2IdSchedule" runat="server" style="display: none" />
       <dx:ASPxTextBox ID="ASPxTextBoxEmployee2Schedule" runat="server" ReadOnly="true" /></p>
    <p><dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonChange_Click" />
       <dx:ASPxButton ID="ButtonAddSchedule" runat="server" Text="New schedule" OnClick="ButtonAddSchedule_Click" />
       <dx:ASPxButton ID="ButtonCancelar" runat="server" Text="Cancel" OnClick="ButtonCancelar_Click" /></p>
</asp:Content>
