using System.Web.UI.WebControls;

public partial class Admin_Do_AddressList_AddressList_Update
{
    protected Panel pnlViewOK;
    protected HiddenField hfId;
    protected TextBox tbName;
    protected TextBox tbTel;
    protected TextBox tbQQ;
    protected TextBox tbEmail;
    protected TextBox tbWorkUnit;
    protected TextBox tbJob;
    protected TextBox tbAddress;
    protected TextBox tbZipCode;
    protected TextBox tbNote;
    protected Literal ltlOK;
}
