<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="ServiceList" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" /></p>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="IdCloudService" ClientInstanceName="ASPxGridView1"
        OnRowInserting="ASPxGridView1_RowInserting" OnRowUpdating="ASPxGridView1_RowUpdating" OnRowDeleting="ASPxGridView1_RowDeleting"
        OnRowValidating="ASPxGridView1_RowValidating" OnInitNewRow="ASPxGridView1_InitNewRow">
        <Columns>
            <dx:GridViewCommandColumn ShowNewButtonInHeader="true" ShowEditButton="true" ShowDeleteButton="true" />
            <dx:GridViewDataTextColumn FieldName="IdCloudService" Caption=" " ReadOnly="true">
                <DataItemTemplate><a href='ServiceDetails.aspx?idService=<%# Eval("IdCloudService") %>'>See</a></DataItemTemplate>
            </dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn FieldName="Name" Caption="Name" />
            <dx:GridViewDataComboBoxColumn FieldName="IdCloudServiceType" Caption="Type">
                <PropertiesComboBox TextField="Name" ValueField="IdCloudServiceType" />
            </dx:GridViewDataComboBoxColumn>
            <dx:GridViewDataDateColumn FieldName="Date" Caption="Date" />
            <dx:GridViewDataTimeEditColumn FieldName="TimeDateTime" Caption="Time" />
            <dx:GridViewDataCheckColumn FieldName="Active" Caption="Active" />
            <dx:GridViewDataCheckColumn FieldName="Repeat" Caption="Repeat" />
            <dx:GridViewDataTextColumn Name="DaysToRepeatString" FieldName="DaysToRepeat" Caption="Days to repeat">
                <EditItemTemplate>
                    <dx:ASPxListBox ID="ASPxListBoxDaysToRepeat" runat="server" ValueField="Id" TextField="Name"
                        DataSource='<%# time.track.logic.Dtos.WeekDayDto.GetData() %>' OnDataBound="ASPxListBoxDaysToRepeat_DataBound" />
                </EditItemTemplate>
            </dx:GridViewDataTextColumn>
            <dx:GridViewDataSpinEditColumn FieldName="NumberDaysBack" Caption="Days back" />
            <dx:GridViewDataCheckColumn FieldName="RepeatTime" Caption="Repeat within the day" />
            <dx:GridViewDataTimeEditColumn FieldName="TimeToRepeatDateTime" Caption="Repeat every" />
            <dx:GridViewDataTimeEditColumn FieldName="RepeatDurationDateTime" Caption="Repeat for" />
        </Columns>
    </dx:ASPxGridView>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
