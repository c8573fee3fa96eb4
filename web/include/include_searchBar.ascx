<%@ Control Language="C#" Inherits="include_include_searchBar" %>
<asp:DropDownList ID="ddlFieldName" runat="server">
    <asp:ListItem Value="fName" Text="姓名" />
    <asp:ListItem Value="fTel" Text="电话" />
    <asp:ListItem Value="fQQ" Text="QQ" />
    <asp:ListItem Value="fEmail" Text="E-mail" />
    <asp:ListItem Value="fWorkUnit" Text="工作单位" />
    <asp:ListItem Value="fJob" Text="职务" />
    <asp:ListItem Value="fAddress" Text="地址" />
    <asp:ListItem Value="fZipCode" Text="邮编" />
    <asp:ListItem Value="fNote" Text="备注" />
</asp:DropDownList>
<asp:TextBox ID="tbSearchValue" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbSearchValue" ErrorMessage="请输入查询内容" />
<asp:Button ID="btn_search" runat="server" Text="查询" OnClick="btn_search_Click" />
