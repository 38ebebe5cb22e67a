<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="time.track.EmployeeDayResume" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2><dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxLabel ID="ASPxLabel1" runat="server" /> <uc:SelectionTree ID="SelectionTree" runat="server" Type="DepartmentsEmployeesAll" /></p>
    <p><dx:ASPxLabel ID="ASPxLabel3" runat="server" /> <dx:ASPxDateEdit ID="ASPxDateEdit1" runat="server" />
       <dx:ASPxLabel ID="ASPxLabel2" runat="server" /> <dx:ASPxDateEdit ID="ASPxDateEdit2" runat="server" /></p>
    <p><dx:ASPxCheckBox ID="ASPxCheckBoxShowJustification" runat="server" />
       <dx:ASPxCheckBox ID="ASPxCheckBoxShowMovementsDetailsInObservations" runat="server" Text="Movement details in observations" />
       <dx:ASPxCheckBox ID="ASPxCheckBoxShowMovementsLocation" runat="server" /></p>
    <p><dx:ASPxButton ID="ASPxButtonReport" runat="server" OnClick="ButtonGenerateReport_Click" />
       <dx:ASPxButton ID="ASPxButton1" runat="server" Text="Recalculate and see report" OnClick="ASPxButtonRecalc_Click" /></p>
    <dx:ASPxWebDocumentViewer ID="ASPxWebDocumentViewer1" runat="server" />
</asp:Content>
