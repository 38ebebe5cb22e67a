<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="time.track.portal.DashboardCountPeople" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" Text="People count" /></h2>
    <p><dx:ASPxLabel ID="ASPxLabelAccessZones" runat="server" Text="Access zones:" />
        <dx:ASPxDropDownEdit ID="ASPxDropDownEdit1" runat="server">
            <DropDownWindowTemplate>
                <dx:ASPxListBox ID="listBox" runat="server" ValueField="IdAccessZones" TextField="Name" />
            </DropDownWindowTemplate>
        </dx:ASPxDropDownEdit>
        <dx:ASPxButton ID="ButtonImport" runat="server" OnClick="ButtonImport_Click" /></p>
    <div id="div_count_people" runat="server" visible="false">
        <p><dx:ASPxLabel ID="ASPxLabelLotation" runat="server" Text="Capacity:" /> <dx:ASPxLabel ID="ASPxLabelLotationValue" runat="server" /></p>
        <p><dx:ASPxImage ID="ASPxImageEntries" runat="server" Visible="false" /> <dx:ASPxLabel ID="ASPxLabelEntries" runat="server" Text="Entries:" /> <dx:ASPxLabel ID="ASPxLabelEntriesValue" runat="server" />
           <dx:ASPxImage ID="ASPxImageExits" runat="server" Visible="false" /> <dx:ASPxLabel ID="ASPxLabelExits" runat="server" Text="Exits:" /> <dx:ASPxLabel ID="ASPxLabelExitsValue" runat="server" /></p>
        <p>Inside: <dx:ASPxLabel ID="ASPxLabelTotal" runat="server" />
           <dx:ASPxImage ID="ASPxImageGreen" runat="server" AlternateText="Below capacity" />
           <dx:ASPxImage ID="ASPxImageRed" runat="server" AlternateText="Capacity reached" Visible="false" /></p>
    </div>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="IdCountPeople" OnHtmlRowPrepared="ASPxGridView1_HtmlRowPrepared">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="Zone" Caption="Zone" />
            <dx:GridViewDataTextColumn FieldName="Device" Caption="Device" />
            <dx:GridViewDataDateColumn FieldName="RegisterDate" Caption="Date" />
            <dx:GridViewDataTextColumn FieldName="MovimentTypeImg" Caption="Movement">
                <DataItemTemplate>
                    <asp:Image ID="ImageHasDone" runat="server" AlternateText="Entry" />
                    <asp:Image ID="ImageNotHasDone" runat="server" AlternateText="Exit" />
                </DataItemTemplate>
            </dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn FieldName="NumberEntryExit" Caption="People" />
        </Columns>
    </dx:ASPxGridView>
    <h3>Manual values</h3>
    <p><dx:ASPxLabel ID="ASPxLabelDevice" runat="server" Text="Device:" /> <dx:ASPxComboBox ID="ASPxComboBoxDevice" runat="server" />
       <dx:ASPxLabel ID="ASPxLabelnumberEntries" runat="server" Text="Entries:" /> <dx:ASPxSpinEdit ID="ASPxSpinEditnumberEntries" runat="server" />
       <dx:ASPxLabel ID="ASPxLabelnumberExits" runat="server" Text="Exits:" /> <dx:ASPxSpinEdit ID="ASPxSpinEditnumberExits" runat="server" />
       <dx:ASPxButton ID="ASPxButtonManualValues" runat="server" Text="Add" OnClick="ASPxButtonManualValues_Click" /></p>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
