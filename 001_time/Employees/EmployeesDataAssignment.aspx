<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="EmployeesDataAssignment" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <script type="text/javascript">
        // The assignment panels open in their own window; the page's buttons register these calls.
        function openPanel(url) { window.open(url, 'panel', 'width=900,height=650'); }
        function showPanelWorkCity() { openPanel('PanelWorkCity.aspx'); }
        function showPanelZones() { openPanel('PanelZones.aspx'); }
    </script>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <h2><dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
            <p><uc:SelectionTree ID="SelectionTree" runat="server" Type="DepartmentsEmployeesAll" /></p>
            <p>
                <dx:ASPxButton ID="ButtonWorkCity" runat="server" OnClick="ButtonWorkCity_Click" />
                <dx:ASPxButton ID="ButtonZones" runat="server" OnClick="ButtonZones_Click" />
            </p>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
