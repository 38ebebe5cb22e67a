<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="time.track.AiScheduleList" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxLabel ID="ASPxLabelEmployees" runat="server" Text="Employees:" /> <uc:SelectionTree ID="SelectionTree" runat="server" Type="DepartmentsEmployeesAll" /></p>
    <p><dx:ASPxLabel ID="ASPxLabelStartDate" runat="server" Text="Start date:" /> <dx:ASPxDateEdit ID="ASPxDateEditStartDate" runat="server" />
       <dx:ASPxLabel ID="ASPxLabelEndDate" runat="server" Text="End date:" /> <dx:ASPxDateEdit ID="ASPxDateEditEndDate" runat="server" /></p>
    <p><dx:ASPxButton ID="ASPxButtonConsult" runat="server" Text="Consult" OnClick="ASPxButtonConsult_Click" />
       <dx:ASPxButton ID="ASPxButtonDelete" runat="server" Text="Delete" OnClick="ASPxButtonDelete_Click" /></p>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="Id" OnRowInserting="ASPxGridView1_RowInserting"
        OnRowUpdating="ASPxGridView1_RowUpdating" OnRowDeleting="ASPxGridView1_RowDeleting"
        OnRowValidating="ASPxGridView1_RowValidating" OnInitNewRow="ASPxGridView1_InitNewRow">
        <Columns>
            <dx:GridViewCommandColumn ShowSelectCheckbox="true" ShowEditButton="true" ShowDeleteButton="true" />
            <dx:GridViewDataTextColumn FieldName="Number" Name="number" ReadOnly="true" />
            <dx:GridViewDataTextColumn FieldName="Name" Name="name" ReadOnly="true" />
            <dx:GridViewDataDateColumn FieldName="Date" Name="date" ReadOnly="true" />
            <dx:GridViewDataComboBoxColumn FieldName="IdSchedule" Name="schedule">
                <PropertiesComboBox TextField="Name" ValueField="IdSchedules" />
            </dx:GridViewDataComboBoxColumn>
            <dx:GridViewDataCheckColumn FieldName="IsManual" Name="isManual" ReadOnly="true" />
        </Columns>
    </dx:ASPxGridView>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
