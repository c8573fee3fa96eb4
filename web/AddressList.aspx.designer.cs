using System.Web.UI.WebControls;

public partial class AddressList
{
    protected GridView gvAddressList;
    protected Literal lt_AD;
}
