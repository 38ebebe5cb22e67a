<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="VisitorDetails" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxButton ID="ASPxButtonBack" runat="server" Text="&lt;" OnClick="ASPxButton34_Click" />
        <dx:ASPxButton ID="ASPxButtonForward" runat="server" Text="&gt;" OnClick="ASPxButtonForward_Click" />
        <dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" />
        <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" /></p>
    <dx:ASPxCallbackPanel ID="ASPxCallbackPanel1" runat="server" OnCallback="ASPxCallbackPanel1_Callback">
        <dx:ASPxImage ID="ASPxImagePhoto" runat="server" Width="120px" />
    </dx:ASPxCallbackPanel>
    <p><dx:ASPxButton ID="ASPxButtonDeletePhoto" runat="server" Text="Delete photo" OnClick="ASPxButtonDeletePhoto_Click" />
        <dx:ASPxUploadControl ID="UploadControl" runat="server" OnFileUploadComplete="UploadControl_FileUploadComplete" /></p>
    <table>
        <tr><td><dx:ASPxLabel ID="ASPxLabelNum" runat="server" /></td><td><dx:ASPxSpinEdit ID="ASPxSpinEditNumber" runat="server" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabelName" runat="server" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxName" runat="server" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabelAccessGroup" runat="server" Text="Access groups:" /></td>
            <td><dx:ASPxDropDownEdit ID="ASPxDropDownEditAccessGroup" runat="server">
                <DropDownWindowTemplate><dx:ASPxListBox ID="ASPxListBoxAccessGroup" runat="server" ValueField="IdGroups" TextField="Name" ValueType="System.Guid" /></DropDownWindowTemplate>
            </dx:ASPxDropDownEdit></td></tr>
        <tr><td></td><td><dx:ASPxCheckBox ID="ASPxCheckBoxEnable" runat="server" Text="Active" Checked="true" />
            <dx:ASPxCheckBox ID="ASPxCheckBoxAllowAccess" runat="server" Text="Allow access" Checked="true" />
            <dx:ASPxCheckBox ID="ASPxCheckBoxAllowMasterAssociation" runat="server" Text="Allow master association" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabelGender" runat="server" /></td>
            <td><dx:ASPxRadioButtonList ID="ASPxRadioButtonListGender" runat="server">
                <Items>
                    <dx:ListEditItem Value="0" Selected="true" />
                    <dx:ListEditItem Value="1" />
                </Items>
            </dx:ASPxRadioButtonList></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabelDateBirth" runat="server" /></td><td><dx:ASPxDateEdit ID="ASPxDateEditDateBirth" runat="server" />
            <dx:ASPxLabel ID="ASPxLabeAge" runat="server" /> <dx:ASPxLabel ID="ASPxLabelAgeShow" runat="server" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabelNotas" runat="server" /></td><td><dx:ASPxMemo ID="ASPxMemoNotes" runat="server" /></td></tr>
    </table>
    <dx:ASPxPageControl ID="ASPxPageControl1" runat="server">
        <TabPages>
            <dx:TabPage Text="Personal data">
                <ContentCollection>
                    <dx:ContentControl ID="ContentControl1" runat="server">
                        <table>
                            <tr><td><dx:ASPxLabel ID="ASPxLabelIdentityTicketType1" runat="server" /></td>
                                <td><dx:ASPxComboBox ID="ASPxComboBoxIdentityTicketType1" runat="server" ValueField="Id" TextField="Name" /></td></tr>
                            <tr><td><dx:ASPxLabel ID="ASPxLabelIdentityTicket" runat="server" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxIdentityTicket" runat="server" /></td></tr>
                            <tr><td><dx:ASPxLabel ID="ASPxLabelFiscalNumber" runat="server" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxFiscalNumber" runat="server" /></td></tr>
                            <tr><td><dx:ASPxLabel ID="ASPxLabelHousePhone" runat="server" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxHousePhone" runat="server" /></td></tr>
                            <tr><td><dx:ASPxLabel ID="ASPxLabelMobilePhone" runat="server" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxMobilePhone" runat="server" /></td></tr>
                            <tr><td><dx:ASPxLabel ID="ASPxLabelEmail" runat="server" Text="E-mail:" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxEmail" runat="server" /></td></tr>
                            <tr><td><dx:ASPxLabel ID="ASPxLabelMaritalStatus" runat="server" Text="Marital status:" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxMaritalStatus" runat="server" /></td></tr>
                            <tr><td><dx:ASPxLabel ID="ASPxLabelEmergencyContact" runat="server" Text="Emergency contact:" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxEmergencyContact" runat="server" /></td></tr>
                            <tr><td><dx:ASPxLabel ID="ASPxLabelEmergencyContactNumber" runat="server" Text="Emergency phone:" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxEmergencyContactNumber" runat="server" /></td></tr>
                            <tr><td><dx:ASPxLabel ID="ASPxLabelAddress" runat="server" /></td><td><dx:ASPxMemo ID="ASPxMemoAddress" runat="server" /></td></tr>
                            <tr><td><dx:ASPxLabel ID="ASPxLabelCompany" runat="server" Text="Company:" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxCompany" runat="server" /></td></tr>
                            <tr><td><dx:ASPxLabel ID="ASPxLabelProfession" runat="server" Text="Profession:" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxProfession" runat="server" /></td></tr>
                        </table>
                    </dx:ContentControl>
                </ContentCollection>
            </dx:TabPage>
            <dx:TabPage Text="Access">
                <ContentCollection>
                    <dx:ContentControl ID="ContentControl6" runat="server">
                        <table>
                            <tr><td><dx:ASPxLabel ID="ASPxLabel12" runat="server" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxPin" runat="server" /></td></tr>
                            <tr><td colspan="2"><asp:Label ID="LabelPortalAccess" runat="server" Text="Portal access" /></td></tr>
                            <tr><td><dx:ASPxLabel ID="ASPxLabelL" runat="server" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxL" runat="server" /></td></tr>
                            <tr><td><dx:ASPxLabel ID="ASPxLabelP" runat="server" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxP" runat="server" TextMode="Password" /></td></tr>
                            <tr><td colspan="2"><asp:Label ID="LabelSeparatorCard" runat="server" Text="Card" /></td></tr>
                            <tr><td></td><td><dx:ASPxCheckBox ID="ASPxCheckBoxCardEnable" runat="server" Text="Card" />
                                <dx:ASPxCheckBox ID="ASPxCheckBoxCardMaster" runat="server" Text="Master card" />
                                <dx:ASPxCheckBox ID="ASPxCheckBoxAllowNegativeBalance" runat="server" Text="Allow negative balance" /></td></tr>
                            <tr><td><dx:ASPxLabel ID="ASPxLabelCardNumber" runat="server" Text="Card number:" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxCardNumber" runat="server" /></td></tr>
                            <tr><td><dx:ASPxLabel ID="ASPxLabelCardInternalNumber" runat="server" Text="Internal number:" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxCardInternalNumber" runat="server" /></td></tr>
                            <tr><td><dx:ASPxLabel ID="ASPxLabelCardExpirationDate" runat="server" Text="Expiration date:" /></td><td><dx:ASPxDateEdit ID="ASPxDateEditCardExpirationDate" runat="server" /></td></tr>
                            <tr><td><dx:ASPxLabel ID="ASPxLabelCardProfile" runat="server" Text="Card profile:" /></td>
                                <td><dx:ASPxComboBox ID="ASPxComboBoxCardProfile" runat="server" ValueField="IdCardProfile" TextField="Name" /></td></tr>
                            <tr><td colspan="2"><asp:Label ID="LabelSeparatorQrCode" runat="server" Text="QR code" /></td></tr>
                            <tr><td></td><td><dx:ASPxCheckBox ID="ASPxCheckBoxRandomQrCode" runat="server" Text="Random QR code" /></td></tr>
                        </table>
                        <p><asp:Label ID="LabelPlates" runat="server" Text="Plates" /></p>
                        <dx:ASPxGridView ID="ASPxGridViewPlate" runat="server" KeyFieldName="IdPlates"
                            OnRowInserting="ASPxGridViewPlate_RowInserting" OnRowUpdating="ASPxGridViewPlate_RowUpdating"
                            OnRowDeleting="ASPxGridViewPlate_RowDeleting" OnRowValidating="ASPxGridViewPlate_RowValidating">
                            <Columns>
                                <dx:GridViewCommandColumn ShowSelectCheckbox="true" ShowNewButtonInHeader="true" ShowEditButton="true" ShowDeleteButton="true" />
                                <dx:GridViewDataTextColumn FieldName="Plate" Name="Plate" />
                            </Columns>
                        </dx:ASPxGridView>
                        <p><dx:ASPxButton ID="ASPxButtonDeletePlates" runat="server" Text="Delete" OnClick="ASPxButtonDeletePlates_Click" /></p>
                    </dx:ContentControl>
                </ContentCollection>
            </dx:TabPage>
            <dx:TabPage Text="Sport">
                <ContentCollection>
                    <dx:ContentControl ID="ContentControlSport" runat="server">
                        <table>
                            <tr><td><dx:ASPxLabel ID="ASPxLabelRegisterDate" runat="server" Text="Register date:" /></td><td><dx:ASPxDateEdit ID="ASPxDateEditRegisterDate" runat="server" /></td></tr>
                            <tr><td><dx:ASPxLabel ID="ASPxLabelProtocol" runat="server" Text="Protocol:" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxProtocol" runat="server" /></td></tr>
                            <tr><td><dx:ASPxLabel ID="ASPxLabelPackage" runat="server" Text="Package:" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxPackage" runat="server" /></td></tr>
                            <tr><td><dx:ASPxLabel ID="ASPxLabelFamily" runat="server" Text="Family:" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxFamily" runat="server" /></td></tr>
                            <tr><td><dx:ASPxLabel ID="ASPxLabelWeight" runat="server" Text="Weight:" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxWeight" runat="server" /></td></tr>
                            <tr><td><dx:ASPxLabel ID="ASPxLabelHealth" runat="server" Text="Health:" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxHealth" runat="server" /></td></tr>
                            <tr><td><dx:ASPxLabel ID="ASPxLabelPersonalTrainerName" runat="server" Text="Personal trainer:" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxPersonalTrainerName" runat="server" /></td></tr>
                            <tr><td><dx:ASPxLabel ID="ASPxLabelPersonalTrainerSchedule" runat="server" Text="Trainer schedule:" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxPersonalTrainerSchedule" runat="server" /></td></tr>
                            <tr><td><dx:ASPxLabel ID="ASPxLabelGoals" runat="server" Text="Goals:" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxGoals" runat="server" /></td></tr>
                            <tr><td><dx:ASPxLabel ID="ASPxLabelMonthlyPayment" runat="server" Text="Monthly payment:" /></td><td><dx:ASPxDateEdit ID="ASPxDateEditMonthlyPayment" runat="server" /></td></tr>
                            <tr><td><dx:ASPxLabel ID="ASPxLabelLastPayment" runat="server" Text="Last payment:" /></td><td><dx:ASPxDateEdit ID="ASPxDateEditLastPayment" runat="server" /></td></tr>
                            <tr><td><dx:ASPxLabel ID="ASPxLabelAnnuity" runat="server" Text="Annuity:" /></td><td><dx:ASPxDateEdit ID="ASPxDateEditAnnuity" runat="server" /></td></tr>
                            <tr><td><dx:ASPxLabel ID="ASPxLabelPreferences" runat="server" Text="Preferences:" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxPreferences" runat="server" /></td></tr>
                        </table>
                    </dx:ContentControl>
                </ContentCollection>
            </dx:TabPage>
            <dx:TabPage Text="Sport access zones">
                <ContentCollection>
                    <dx:ContentControl ID="ContentControl13" runat="server">
                        <dx:ASPxGridView ID="ASPxGridViewVisitorSportAccessZone" runat="server" KeyFieldName="IdVisitorsSportAccessZones"
                            OnRowInserting="ASPxGridViewVisitorSportAccessZone_RowInserting" OnRowUpdating="ASPxGridViewVisitorSportAccessZone_RowUpdating"
                            OnRowDeleting="ASPxGridViewVisitorSportAccessZone_RowDeleting" OnRowValidating="ASPxGridViewVisitorSportAccessZone_RowValidating"
                            OnInitNewRow="ASPxGridViewVisitorSportAccessZone_InitNewRow" OnCellEditorInitialize="ASPxGridViewVisitorSportAccessZone_CellEditorInitialize">
                            <Columns>
                                <dx:GridViewCommandColumn ShowSelectCheckbox="true" ShowNewButtonInHeader="true" ShowEditButton="true" ShowDeleteButton="true" />
                                <dx:GridViewDataComboBoxColumn FieldName="IdAccessZones" Caption="Access zone">
                                    <PropertiesComboBox ValueField="IdAccessZones" TextField="Name" />
                                </dx:GridViewDataComboBoxColumn>
                                <dx:GridViewDataComboBoxColumn FieldName="Type">
                                    <PropertiesComboBox ValueField="Id" TextField="Name" />
                                </dx:GridViewDataComboBoxColumn>
                                <dx:GridViewDataComboBoxColumn FieldName="IdType" Caption="Class">
                                    <PropertiesComboBox ValueField="Id" TextField="Name" />
                                </dx:GridViewDataComboBoxColumn>
                                <dx:GridViewDataDateColumn FieldName="StartDate" />
                                <dx:GridViewDataDateColumn FieldName="EndDate" />
                                <dx:GridViewDataSpinEditColumn FieldName="DailyEntries" />
                                <dx:GridViewDataSpinEditColumn FieldName="WeekEntries" />
                                <dx:GridViewDataSpinEditColumn FieldName="MonthEntries" />
                                <dx:GridViewDataTextColumn FieldName="Balance" ReadOnly="true" />
                            </Columns>
                        </dx:ASPxGridView>
                        <p><dx:ASPxButton ID="ASPxButtonDeleteVisitorSportAccessZone" runat="server" OnClick="ASPxButtonDeleteVisitorSportAccessZone_Click" /></p>
                    </dx:ContentControl>
                </ContentCollection>
            </dx:TabPage>
        </TabPages>
    </dx:ASPxPageControl>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
