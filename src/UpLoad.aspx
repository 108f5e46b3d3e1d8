<%@ Page language="c#" AutoEventWireup="true" CodeFile="UpLoad.aspx.cs" Inherits="resources_upLoad_UpLoad" %>
<%@ Import Namespace="System.IO" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<HTML>
    <HEAD>
        <title>附件上传</title>
    </HEAD>
    
    <body>
        <form id="form1" method="post" enctype="multipart/form-data" runat="server">
            <div align="center">
                <h3>附件上传</h3>
                
                <P id="MyFile"><INPUT type="file" size="50" NAME="File"></P>
                
                <P>
                <asp:Button ID="UploadButton" Text="上传" runat="server"></asp:Button>
                <input onclick="this.form.reset()" type="button" value="重置">
                </P>
                
                <P>
                <asp:label id="strStatusString" runat="server" Font-Size="9pt" Width="500px" BorderStyle="None" BorderColor="White"
                    Font-Bold="True" Font-Names="宋体"></asp:label>
                </P>
            </div>
        </form>
    </body>
</HTML>
