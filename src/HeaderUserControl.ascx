<%@ Control Language="C#" AutoEventWireup="true" CodeFile="HeaderUserControl.ascx.cs" Inherits="HeadUserControl" %>
<asp:Button ID="ButDataExchange" runat="server" OnClientClick="top.showWait('正在'+this.value+', 请稍候...');" style="width: 100px" Text="系统备份" OnClick="ButDataExchange_Click" />
