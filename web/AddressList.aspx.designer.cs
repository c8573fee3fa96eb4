public partial class AddressList
{
    protected global::System.Web.UI.WebControls.GridView gvAddressList;
    protected global::System.Web.UI.WebControls.Literal lt_AD;
}
