<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="time.track_portal.ScaleServiceList" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2><dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxButton ID="ASPxButtonNew" runat="server" OnClick="ASPxButtonNew_Click" /></p>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" ClientInstanceName="gridScaleServices" KeyFieldName="Id_ScalesServices"
        OnRowUpdating="ASPxGridView1_RowUpdating" OnRowDeleting="ASPxGridView1_RowDeleting" OnRowValidating="ASPxGridView1_RowValidating">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="Name" Name="name" />
            <dx:GridViewDataTextColumn FieldName="Description" Name="description" />
            <dx:GridViewDataSpinEditColumn FieldName="MinEmpQuant" Name="MinEmpQuant" Caption="Min. employees" />
            <dx:GridViewDataSpinEditColumn FieldName="MaxEmpQuant" Name="MaxEmpQuant" Caption="Max. employees" />
            <dx:GridViewDataSpinEditColumn FieldName="NumberOfHoursPerWorkingDay" Name="NumberOfHoursPerWorkingDay" />
            <dx:GridViewCommandColumn Name="edit" ShowEditButton="true" ShowDeleteButton="true" />
        </Columns>
    </dx:ASPxGridView>
</asp:Content>
