<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="ChatAI" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <div class="chat" data-user-id="<%= CurrentUserId %>">
        <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> Chat</h2>
        <p class="chat_user"><img src="<%= HttpUtility.HtmlAttributeEncode(CurrentUserPhoto) %>" alt="" width="32" height="32" />
            <span class="chat_user_name"><%= HttpUtility.HtmlEncode(CurrentUserName) %></span></p>
        <div class="chat_messages"></div>
        <p><dx:ASPxMemo ID="ASPxMemoMessage" runat="server" Rows="3" Columns="60" />
            <dx:ASPxButton ID="ASPxButtonSend" runat="server" Text="Send" AutoPostBack="false" /></p>
    </div>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
