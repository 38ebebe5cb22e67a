<%@ Page Language="C#" AutoEventWireup="true" Inherits="time.track_portal.Temperature.ProofOfLifeDashboardSource" ContentType="text/javascript" %>
var dataSourceProofOfLife = [<%= dataSourceProofOfLife %>];
var dataSourceProofOfLifePie = [<%= dataSourceProofOfLifePie %>];
var dataSourceProofOfLifeLine = [<%= dataSourceProofOfLifeLine %>];
var dataSourceProofOfLifeBar = [<%= dataSourceProofOfLifeBar %>];
