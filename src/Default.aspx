<%-- Example page that hosts the four user controls and handles their events. The controls call
     top.showWait(text) and top.HidenWait() of the page that frames them; the two script functions
     below stand in for that page and only show and hide the wait text. --%>
<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Default.aspx.cs" Inherits="_Default" %>
<%@ Register Src="HeaderUserControl.ascx" TagName="HeaderUserControl" TagPrefix="uc" %>
<%@ Register Src="UpLoadUserControl.ascx" TagName="UpLoadUserControl" TagPrefix="uc" %>
<%@ Register Src="ListUserControl.ascx" TagName="ListUserControl" TagPrefix="uc" %>
<%@ Register Src="CheckBoxListUserControl.ascx" TagName="CheckBoxListUserControl" TagPrefix="uc" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>数据交换</title>
    <script type="text/javascript">
        function showWait(text) { document.getElementById('Wait').innerText = text; }
        function HidenWait() { document.getElementById('Wait').innerText = ''; }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        <span id="Wait"></span>
        <asp:Label ID="Message" runat="server" />
        <uc:HeaderUserControl ID="Header" runat="server" OnDataExchangeButtonClick="Header_DataExchangeButtonClick" />
        <uc:UpLoadUserControl ID="Upload" runat="server" DataExchangeKind="Import" OnUploadFiled="Upload_UploadFiled" />
        <uc:ListUserControl ID="ImportList" runat="server" CommandName="Import" CommandText="导入"
            OnDateItemCommand="ImportList_DateItemCommand" OnDateSouceChange="ImportList_DateSouceChange" />
        <uc:CheckBoxListUserControl ID="DownloadList" runat="server" CommandText="文件下载"
            OnDateItemCommand="DownloadList_DateItemCommand" />
    </div>
    </form>
</body>
</html>
