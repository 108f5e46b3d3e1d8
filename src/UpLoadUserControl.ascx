<%@ Control Language="C#" AutoEventWireup="true" CodeFile="UpLoadUserControl.ascx.cs" Inherits="UpLoadUserControl" %>
<table>
    <tr>
		<td width="350px">
        <asp:FileUpload ID="FileUpload1" Width="380px" Height="22px" runat="server" contentEditable="false" /></td>
	</tr>
	<tr>
		<td valign="baseline" >
			<asp:CheckBox ID="CheckUploadOperator" runat="server" Text="上传后导入" Checked="True"/>
			<asp:CheckBox ID="CheckReconveImport" runat="server" Text="覆盖导入" />
			<asp:Button ID="UploadButton" Text="上传" runat="server" OnClick="UploadButton_Click" />
			<input onclick="this.form.reset()" type="button" value="重置"/>
			<asp:TextBox ID="TextBox1"  Height="0px" Width="0px" runat="server" 
                BorderWidth="0px"></asp:TextBox>
		</td>
	</tr>
</table>
