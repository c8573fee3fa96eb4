/*
 * On a valid submit, inserts a new tAdmin row with the typed name and an MD5 hash of the typed
 * password. It then shows a success message in a label and hides the input table.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using System.Web.Configuration;

public class admin_adminUser_adminUser_add : System.Web.UI.Page
{
	protected Label addOK;
	protected TextBox txtAdminName;
	protected RequiredFieldValidator rfv_AdminName;
	protected TextBox txtPassword;
	protected RequiredFieldValidator rfv_Password;
	protected Button btnadminUserAdd;
	protected HtmlTable AdminNameAdd;

	protected void Page_Load(object sender, EventArgs e)
	{
	}
	protected void btnadminUserAdd_Click(object sender, EventArgs e)
	{
		// IsValid depends on the two required-field validators, so an empty name or password skips
		// the insert entirely.
		if (this.Page.IsValid)
		{
			string adminName = txtAdminName.Text;	// 获取数据
			// Only the hex hash is stored, never the typed text; the update page hashes the same
			// way, so both pages write one format.
			string adminPassword= FormsAuthentication.HashPasswordForStoringInConfigFile(txtPassword.Text, "MD5");	// 加密
			string connStr = WebConfigurationManager.ConnectionStrings["connStr"].ConnectionString;
			OleDbConnection conn = new OleDbConnection(connStr);
			conn.Open();
			// OleDb binds ? markers by position, not by name, so the AddWithValue calls must
			// follow the column order: user name, then password.
			string sql = "insert into tAdmin (fuserName,fPassword)  values (?,?)";
			OleDbCommand cmd = new OleDbCommand(sql, conn);
			cmd.Parameters.AddWithValue("@fuserName", adminName);
			cmd.Parameters.AddWithValue("@fPassword", adminPassword);
			int isOk = cmd.ExecuteNonQuery();
			// When no row is inserted, the label is left unchanged.
			if (isOk > 0)
			{
				addOK.Text = "[" + adminName + "]  添加成功";
			}
			conn.Close();
			// The table is hidden after every valid submit, whether or not the insert reported a
			// row.
			AdminNameAdd.Visible = false;
		}

	}
}
