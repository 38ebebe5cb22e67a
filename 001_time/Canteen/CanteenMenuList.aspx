<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="CanteenMenuList" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" /></p>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="id" ClientInstanceName="ASPxGridView1" OnRowDeleting="ASPxGridView1_RowDeleting">
        <Columns>
            <dx:GridViewCommandColumn ShowDeleteButton="true" />
            <dx:GridViewDataTextColumn FieldName="id" Caption=" ">
                <DataItemTemplate><a href='CanteenMenuCreateEdit.aspx?id=<%# Eval("id") %>'>Edit</a></DataItemTemplate>
            </dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn FieldName="name" Caption="Name" />
            <dx:GridViewDataTimeEditColumn FieldName="startTime" Caption="Start" />
            <dx:GridViewDataTimeEditColumn FieldName="endTime" Caption="End" />
            <dx:GridViewDataCheckColumn FieldName="onlyOnePlateType" Caption="Only one plate type" />
            <dx:GridViewDataCheckColumn FieldName="allowSelectIndividualPlates" Caption="Individual plates" />
            <dx:GridViewDataCheckColumn FieldName="reservationsNeedToBeInWeekBefore" Caption="Reserve the week before" />
            <dx:GridViewDataTextColumn FieldName="weekDay" Caption="Until" />
            <dx:GridViewDataTextColumn FieldName="minNumberDaysToMakeReservation" Caption="Days to reserve" />
            <dx:GridViewDataTextColumn FieldName="minNumberOfDaysToCancel" Caption="Days to cancel" />
        </Columns>
    </dx:ASPxGridView>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
