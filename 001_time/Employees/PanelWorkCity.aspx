<%@ Page Language="C#" MasterPageFile="~/Popups.Master" AutoEventWireup="true" Inherits="time.track_portal.EmployeesDataAssignment.PanelWorkCity" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <p>
                <dx:ASPxLabel ID="ASPxLabelWorkCity" runat="server" />
                <dx:ASPxComboBox ID="ASPxComboBoxWorkCity" runat="server" />
            </p>
            <p><dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" /></p>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
