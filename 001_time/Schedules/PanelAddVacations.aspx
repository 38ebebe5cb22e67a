<%@ Page Language="C#" MasterPageFile="~/Popups.Master" AutoEventWireup="true" Inherits="PanelAddVacations" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <p>
                <dx:ASPxLabel ID="ASPxLabelEmployees" runat="server" />
                <uc:SelectionTree ID="SelectionTree" runat="server" Type="DepartmentsEmployeesAll" />
            </p>
            <p>
                <dx:ASPxLabel ID="ASPxLabelDateStart" runat="server" />
                <dx:ASPxDateEdit ID="ASPxDateEdit1" runat="server" AutoPostBack="true" OnDateChanged="ASPxDateEdit1_DateChanged" />
                <dx:ASPxLabel ID="ASPxLabelDateEnd" runat="server" />
                <dx:ASPxDateEdit ID="ASPxDateEdit2" runat="server" AutoPostBack="true" OnDateChanged="ASPxDateEdit2_DateChanged" />
            </p>
            <p>
                <dx:ASPxLabel ID="ASPxLabelType" runat="server" />
                <dx:ASPxComboBox ID="ASPxComboBoxType" runat="server" />
            </p>
            <p>
                <dx:ASPxLabel ID="ASPxLabelDescription" runat="server" />
                <dx:ASPxTextBox ID="ASPxTextBoxDescription" runat="server" />
            </p>
            <p>
                <dx:ASPxLabel ID="ASPxLabelNumberDays" runat="server" /> <dx:ASPxLabel ID="ASPxLabelCountDays" runat="server" />
                <dx:ASPxLabel ID="ASPxLabelVacationDays" runat="server" /> <dx:ASPxLabel ID="ASPxLabelVacationDaysNumber" runat="server" />
                <dx:ASPxLabel ID="ASPxLabelFaultDays" runat="server" /> <dx:ASPxLabel ID="ASPxLabelFaultDaysNumber" runat="server" />
                <dx:ASPxLabel ID="ASPxLabelUsedDays" runat="server" /> <dx:ASPxLabel ID="ASPxLabelUsedDaysNumber" runat="server" />
            </p>
            <p>
                <dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" />
                <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonAdd_Click" />
            </p>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
