<%@ Page Language="C#" MasterPageFile="~/themes/AddressList.master" Inherits="AddressList" %>
<%@ Register TagPrefix="uc" TagName="searchBar" Src="~/include/include_searchBar.ascx" %>
<asp:Content ContentPlaceHolderID="cphSideBar" runat="server">
    <uc:searchBar ID="searchBar" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
    <asp:GridView ID="gvAddressList" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:HyperLinkField HeaderText="姓名" DataTextField="fName" DataNavigateUrlFields="fid" DataNavigateUrlFormatString="AddressListNote.aspx?id={0}" />
            <asp:BoundField HeaderText="电话" DataField="fTel" />
            <asp:BoundField HeaderText="QQ" DataField="fQQ" />
            <asp:BoundField HeaderText="E-mail" DataField="fEmail" />
            <asp:BoundField HeaderText="工作单位" DataField="fWorkUnit" />
        </Columns>
    </asp:GridView>
    <asp:Literal ID="lt_AD" runat="server" />
</asp:Content>
