<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="time.track.ReportEmployeesAbsences" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxLabel ID="ASPxLabelDep" runat="server" /> <uc:SelectionTree ID="SelectionTree" runat="server" Type="DepartmentsEmployeesAll" /></p>
    <p><dx:ASPxLabel ID="ASPxLabel2" runat="server" /> <dx:ASPxDateEdit ID="ASPxDateEdit1" runat="server" AutoPostBack="true" OnDateChanged="ASPxDateEdit1_DateChanged" />
       <dx:ASPxLabel ID="ASPxLabel1" runat="server" /> <dx:ASPxDateEdit ID="ASPxDateEdit2" runat="server" /></p>
    <p><dx:ASPxButton ID="ASPxButtonReport" runat="server" OnClick="Button1_Click" /></p>
    <dx:ASPxWebDocumentViewer ID="ASPxWebDocumentViewer1" runat="server" />
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
