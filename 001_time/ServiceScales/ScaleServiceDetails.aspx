<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="time.track.portal.ScaleServiceDetails" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2><dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxLabel ID="ASPxLabelName" runat="server" /> <dx:ASPxTextBox ID="ASPxTextBoxName" runat="server" /></p>
    <p><dx:ASPxLabel ID="ASPxLabelDescr" runat="server" /> <dx:ASPxTextBox ID="ASPxTextBoxDescr" runat="server" /></p>
    <p><dx:ASPxLabel ID="ASPxLabelMinColab" runat="server" /> <dx:ASPxSpinEdit ID="ASPxSpinEditMinColab" runat="server" />
       <dx:ASPxLabel ID="ASPxLabelMaxColab" runat="server" /> <dx:ASPxSpinEdit ID="ASPxSpinEditMaxColab" runat="server" /></p>
    <p><dx:ASPxLabel ID="ASPxLabelNumberOfHoursPerWorkingDay" runat="server" /> <dx:ASPxSpinEdit ID="ASPxSpinEditNumberOfHoursPerWorkingDay" runat="server" /></p>
    <h3><dx:ASPxLabel ID="Label1" runat="server" /></h3>
    <p><dx:ASPxButton ID="ButtonDeleteSchedule" runat="server" OnClick="ButtonDeleteSchedule_Click" /></p>
    <dx:ASPxGridView ID="ASPxGridViewSchedules" runat="server" KeyFieldName="IdScalesServicesSchedules"
        OnRowInserting="ASPxGridViewSchedules_RowInserting" OnRowUpdating="ASPxGridViewSchedules_RowUpdating" OnRowDeleting="ASPxGridViewSchedules_RowDeleting"
        OnRowValidating="ASPxGridViewSchedules_RowValidating" OnInitNewRow="ASPxGridViewSchedules_InitNewRow">
        <Columns>
            <dx:GridViewCommandColumn ShowSelectCheckbox="true" ShowEditButton="true" ShowDeleteButton="true" ShowNewButtonInHeader="true" />
            <dx:GridViewDataComboBoxColumn FieldName="IdSchedules" Name="schedule" Caption="Schedule">
                <PropertiesComboBox TextField="Name" ValueField="IdSchedules" />
            </dx:GridViewDataComboBoxColumn>
            <dx:GridViewDataCheckColumn FieldName="Seg" Caption="Mon" />
            <dx:GridViewDataCheckColumn FieldName="Ter" Caption="Tue" />
            <dx:GridViewDataCheckColumn FieldName="Qua" Caption="Wed" />
            <dx:GridViewDataCheckColumn FieldName="Qui" Caption="Thu" />
            <dx:GridViewDataCheckColumn FieldName="Sex" Caption="Fri" />
            <dx:GridViewDataCheckColumn FieldName="Sab" Caption="Sat" />
            <dx:GridViewDataCheckColumn FieldName="Dom" Caption="Sun" />
            <dx:GridViewDataCheckColumn FieldName="Fer" Caption="Holiday" />
            <dx:GridViewDataSpinEditColumn FieldName="NumberOfEmpl" Caption="Employees" />
            <dx:GridViewDataSpinEditColumn FieldName="NumberOfHoursCompensation" Caption="Compensation hours" />
        </Columns>
    </dx:ASPxGridView>
    <h3><dx:ASPxLabel ID="LabelRules" runat="server" /></h3>
    <p><dx:ASPxButton ID="ButtonDeleteRule" runat="server" OnClick="ButtonDeleteRule_Click" /></p>
    <dx:ASPxGridView ID="ASPxGridViewRules" runat="server" KeyFieldName="IdScalesServicesRules"
        OnRowInserting="ASPxGridViewRules_RowInserting" OnRowUpdating="ASPxGridViewRules_RowUpdating" OnRowDeleting="ASPxGridViewRules_RowDeleting"
        OnRowValidating="ASPxGridViewRules_RowValidating" OnInitNewRow="ASPxGridViewRules_InitNewRow">
        <Columns>
            <dx:GridViewCommandColumn ShowSelectCheckbox="true" ShowEditButton="true" ShowDeleteButton="true" ShowNewButtonInHeader="true" />
            <dx:GridViewDataComboBoxColumn FieldName="IdScalesRules" Name="rule" Caption="Rule">
                <PropertiesComboBox TextField="Description" ValueField="IdScalesRules" />
            </dx:GridViewDataComboBoxColumn>
            <dx:GridViewDataTextColumn FieldName="Restriction1" Caption="Restriction 1" />
            <dx:GridViewDataTextColumn FieldName="Restriction2" Caption="Restriction 2" />
            <dx:GridViewDataColorEditColumn FieldName="BackColorAsColor" Caption="Back colour" />
            <dx:GridViewDataColorEditColumn FieldName="TextColorAsColor" Caption="Text colour" />
        </Columns>
    </dx:ASPxGridView>
    <p><dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" />
       <dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" /></p>
</asp:Content>
