<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="time.track.ReportAccessEmployeeMovements" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxLabel ID="ASPxLabelEmployee" runat="server" /> <uc:SelectionTree ID="SelectionTree" runat="server" Type="DepartmentsEmployeesAll" /></p>
    <p><dx:ASPxLabel ID="ASPxLabelStartDate" runat="server" Text="Start date:" /> <dx:ASPxDateEdit ID="ASPxDateEditStartDate" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelEndDate" runat="server" Text="End date:" /> <dx:ASPxDateEdit ID="ASPxDateEditEndDate" runat="server" /></p>
    <p><dx:ASPxButton ID="ASPxButtonReport" runat="server" OnClick="ButtonGenerateReport_Click" /></p>
    <dx:ASPxWebDocumentViewer ID="ASPxWebDocumentViewer1" runat="server" Visible="false" />
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
