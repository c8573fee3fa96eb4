using System.Web.UI.WebControls;

public partial class AddressListNote
{
    protected DetailsView dvAddressList;
    protected Literal lt_AD;
}
