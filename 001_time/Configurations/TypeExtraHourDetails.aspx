<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="time.track.portal.Configurations.TypeExtraHourDetails" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxLabel ID="ASPxLabelCountry" runat="server" Text="Country:" />
        <dx:ASPxComboBox ID="ASPxComboBoxCountry" runat="server" ValueField="IdCountry" TextField="Name" AutoPostBack="true" OnValueChanged="ASPxComboBoxCountry_ValueChanged" />
        <dx:ASPxButton ID="ASPxButtonDelete" runat="server" Text="Delete country values" OnClick="ASPxButtonDelete_Click" /></p>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="IdTypeExtraHours" OnRowUpdating="ASPxGridView1_RowUpdating">
        <Columns>
            <dx:GridViewCommandColumn ShowEditButton="true" />
            <dx:GridViewDataTextColumn FieldName="Code" Caption="Code" />
            <dx:GridViewDataSpinEditColumn FieldName="Factor" Caption="Factor" />
            <dx:GridViewDataSpinEditColumn FieldName="NumberHours" Caption="Number of hours" />
        </Columns>
    </dx:ASPxGridView>
    <p><dx:ASPxButton ID="ASPxButtonSave" runat="server" OnClick="ASPxButtonSave_Click" /></p>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
