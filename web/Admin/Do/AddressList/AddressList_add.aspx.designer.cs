using System.Web.UI.WebControls;

public partial class Admin_Do_AddressList_AddressList_add
{
    protected Panel pnlViewOK;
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
