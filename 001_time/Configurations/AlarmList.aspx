<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="time.track.portal.Configurations.AlarmList" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" /></p>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="IdAlarm" ClientInstanceName="ASPxGridView1"
        OnRowUpdating="ASPxGridView1_RowUpdating" OnRowDeleting="ASPxGridView1_RowDeleting" OnRowValidating="ASPxGridView1_RowValidating">
        <Columns>
            <dx:GridViewCommandColumn ShowEditButton="true" ShowDeleteButton="true" />
            <dx:GridViewDataTextColumn FieldName="IdAlarm" Caption=" " ReadOnly="true">
                <DataItemTemplate><a href='AlarmDetails.aspx?idAlarm=<%# Eval("IdAlarm") %>'>See</a></DataItemTemplate>
            </dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn FieldName="Name" Caption="Name" />
            <dx:GridViewDataTimeEditColumn FieldName="TimeDateTime" Caption="Time" />
            <dx:GridViewDataCheckColumn FieldName="Active" Caption="Active" />
            <dx:GridViewDataCheckColumn FieldName="Repeat" Caption="Repeat" />
            <dx:GridViewDataCheckColumn FieldName="AllDevices" Caption="All devices" />
            <dx:GridViewDataSpinEditColumn FieldName="SecondsToPlay" Caption="Seconds to play" />
        </Columns>
    </dx:ASPxGridView>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
