<%@ Control Language="C#" AutoEventWireup="true" CodeFile="CheckBoxListUserControl.ascx.cs" Inherits="CheckBoxListUserControl" %>
<style type="text/css">
/*Alternating CSS */
.Alternating{
font-size: 12px;
font-color: Black;
height: 20px;
background: #dfe8ed;
cursor: hand;
BORDER-RIGHT: #DCE7ED 1px solid ;
BORDER-BOTTOM: #DCE7ED 1px solid ;

}
#repWishList td{ border-right: #dfe8ed 1px solid;
                 border-bottom: #DCE7ED 1px solid;
	            }

/*Header CSS*/
.Header{
    font-size: 12px;
    font-color: #363636 ;
    height: 20px;
    background: #d2e0eb;
    text-align:center;
    cursor: hand;
    border-right: 1px solid #d2e0eb;
    width: 50px;
}

.RowStyle{
	font-size: 12px;
	font-color: White;
	height: 20px;
	background: #f3f8fd;
	cursor: hand;
	border-right: #dfe8ed 1px solid;
	border-bottom: #DCE7ED 1px solid;
	}

.RowStyle  input
	{
	font-size: 12px;
	font-color: White;
	height: 15px;
	background: #f2f7fc;
	solid;
	border-right: #dfe8ed 1px solid;
	border-bottom: #DCE7ED 1px solid;
	border-left: #DCE7ED 1px solid;
	Width:170px;
	border-left-width: thin;
	border-left-color: #DCE7ED;
	border-top-width: thin;
	border-top-color: #DCE7ED;
	border-bottom-width: thin;
	border-bottom-color: #DCE7ED;
	}

.RowStyle  select
	{
	font-size: 12px;
	font-color: White;
	height: 15px;
	background: #f2f7fc;
	solid;
	border-right: #dfe8ed 1px solid;
	border-bottom: #DCE7ED 1px solid;
	border-left: #DCE7ED 1px solid;
	border-left-width: thin;
	border-left-color: #DCE7ED;
	border-top-width: thin;
	border-top-color: #DCE7ED;
	border-bottom-width: thin;
	border-bottom-color: #DCE7ED;
	}
</style>
<table width="100%" border="0" cellspacing="1px" cellpadding="0px">
<tr><td align="left">
             <asp:Repeater ID="repWishList" runat="server">
                <HeaderTemplate>
                    <tr>
                        <th class="Header">
                        </th>
                        <th class="Header">
                            文件名 
                        </th>
                         <th class="Header">
                            操 作
                        </th>
                         <th class="Header">
                            <%=CommandText%></th>
                    </tr>
            </HeaderTemplate>
            <ItemTemplate>
                <tr>
                 
                    <td>
                    <asp:ImageButton ID="btnDelete" AlternateText="Delete" CausesValidation="false" CommandName="Del"
                    ImageUrl="~/Images/button-delete.gif" ToolTip="Delete" OnClientClick="if(!confirm('您确定要删除吗?')) return false; else top.isShowWait=true;"
                    runat="server" OnCommand="DateItem_Command" CommandArgument='<%# Eval("FileName") %>' />
                    </td>
                    <td>
                        <%# Eval("FileName") %></td>
                     <td>
                         <asp:CheckBox ID="chkIsRecovery" runat="server"/>
                    </td>
                    <td>
                        <asp:Button ID="btnToWishList" AlternateText="Restore" CausesValidation="false"
                    OnCommand="DateItem_Command" CommandArgument='<%# Eval("FileName") %>' CommandName='<%# Eval("CommandName") %>' Text='<%# Eval("CommandText") %>' ToolTip="Restore" 
                    runat="server" OnClientClick="if(this.value!='文件下载') top.showWait('正在'+this.value+', 请稍候...');" />
                    </td>
                </tr>
            </ItemTemplate>
            <FooterTemplate>
                </table>
            </FooterTemplate>
            </asp:Repeater>
