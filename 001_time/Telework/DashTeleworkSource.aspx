<%@ Page Language="C#" AutoEventWireup="true" Inherits="time.track_portal.Telework.DashTeleworkSource" ContentType="text/javascript" %>
var dataSourceMoviments = [<%= dataSourceMoviments %>];
