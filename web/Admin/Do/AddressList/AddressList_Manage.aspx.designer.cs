using System.Web.UI.WebControls;

public partial class Admin_Do_AddressList_AddressList_Manage
{
    protected GridView GVaddressList;
    protected CheckBox cbSelect;
}
