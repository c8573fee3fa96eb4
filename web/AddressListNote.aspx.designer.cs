public partial class AddressListNote
{
    protected global::System.Web.UI.WebControls.DetailsView dvAddressList;
    protected global::System.Web.UI.WebControls.Literal lt_AD;
}
