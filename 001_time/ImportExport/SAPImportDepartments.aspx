<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="time.track_portal.ImportExport.SAPImportDepartments" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><asp:FileUpload ID="FileUploadDocument" runat="server" />
       <asp:Button ID="ButtonUploadDocument" runat="server" OnClick="UploadFile" />
       <asp:Label ID="Label1" runat="server" Visible="false" Text="File loaded." /></p>
    <script>
        // Choosing a file sends it at once (Page_Load sets onchange="UploadFile(this)").
        function UploadFile(input) { document.getElementById('<%= ButtonUploadDocument.ClientID %>').click(); }
    </script>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" Visible="false">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="code" Caption="Code" />
            <dx:GridViewDataTextColumn FieldName="name" Caption="Name" />
            <dx:GridViewDataTextColumn FieldName="parentCode" Caption="Parent code" />
        </Columns>
    </dx:ASPxGridView>
    <p><dx:ASPxButton ID="ButtonImport" runat="server" Enabled="false" OnClick="ButtonImport_Click" /></p>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
