<%@ Control Language="C#" AutoEventWireup="true" CodeFile="ListUserControl.ascx.cs" Inherits="ListUserControl" %>
<asp:Repeater ID="repWishList" runat="server">
            <HeaderTemplate>
                <table>
                    <tr>
                        <th></th>
                        <th></th>
                        <th><%= CommandText %></th>
                    </tr>
            </HeaderTemplate>
            <ItemTemplate>
                <tr>
                 
                    <td>
                    <asp:ImageButton ID="btnDelete" runat="server" AlternateText="Delete" CausesValidation="false" CommandName="Del" CommandArgument='<%# Eval("FileName") %>' ImageUrl="~/Images/button-delete.gif" ToolTip="Delete" OnClientClick="if(!confirm('您确定要删除吗?')) return false; else top.isShowWait=true; " OnCommand="DateItem_Command" />
                    </td>
                    <td>
                        <%# Eval("FileName") %></td>
                    <td>
                        <asp:Button ID="btnToWishList" runat="server" AlternateText="Restore" CausesValidation="false" CommandArgument='<%# Eval("FileName") %>' CommandName='<%# Eval("CommandName") %>' Text='<%# Eval("CommandText") %>' ToolTip="Restore" OnClientClick="if(this.value!='文件下载') top.showWait('正在'+this.value+', 请稍候...');" OnCommand="DateItem_Command" />
                    </td>
                </tr>
            </ItemTemplate>
            <FooterTemplate>
                </table>
            </FooterTemplate>
</asp:Repeater>
