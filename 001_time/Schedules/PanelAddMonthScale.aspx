<%@ Page Language="C#" MasterPageFile="~/Popups.Master" AutoEventWireup="true" Inherits="time.track.portal.Schedules.PanelAddMonthScale" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <p><dx:ASPxLabel ID="ASPxLabel1" runat="server" /> <dx:ASPxTextBox ID="ASPxTextBox1" runat="server" /></p>
    <p><dx:ASPxLabel ID="ASPxLabel2" runat="server" /> <dx:ASPxTextBox ID="ASPxTextBox2" runat="server" /></p>
    <p><dx:ASPxLabel ID="ASPxLabel3" runat="server" /> <dx:ASPxTextBox ID="ASPxTextBox3" runat="server" /></p>
    <p><dx:ASPxCheckBox ID="ASPxCheckBoxAtive" runat="server" Checked="true" />
       <dx:ASPxCheckBox ID="ASPxCheckBoxAvailable" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxAvailable_CheckedChanged" /></p>
    <p><dx:ASPxLabel ID="ASPxLabelDepartamento" runat="server" /> <uc:SelectionTree ID="SelectionTree" runat="server" Type="DepartmentsAll" /></p>
    <p><dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonAdd_Click" />
       <dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" /></p>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
