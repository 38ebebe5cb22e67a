<%@ Page Language="C#" MasterPageFile="~/Public.Master" AutoEventWireup="true" Inherits="Page500" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <div class="error_page">
        <h1><%= HttpUtility.HtmlEncode(ErrorTitle) %></h1>
        <p><%= HttpUtility.HtmlEncode(ErrorMessage) %></p>
        <p><a href="<%= HttpUtility.HtmlAttributeEncode(ReturnUrl) %>"><%= HttpUtility.HtmlEncode(ButtonText) %></a></p>
    </div>
</asp:Content>
