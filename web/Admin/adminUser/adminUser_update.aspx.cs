/*
 * Edits one admin row chosen by fid. The first request loads the current name into the text box
 * and copies the id into a hidden field. The button then overwrites the name and the password hash
 * for that id and hides the form.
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

public class admin_adminUser_adminUser_update : System.Web.UI.Page
{
	protected Label updateOKinfo;
	protected TextBox txtAdminName;
	protected RequiredFieldValidator rfv_AdminName;
	protected TextBox txtPassword;
	protected RequiredFieldValidator rfv_Password;
	protected HiddenField id;
	protected Button btnadminUserUpdate;
	protected HtmlTable AdminNameUpdate;

	protected void Page_Load(object sender, EventArgs e)
	{
		// Redirect ends the response by default, so a missing id never reaches the loading code
		// below.
		if (Request.QueryString["id"] == null)
		{
			Response.Redirect("adminUser_Manage.aspx");
		}
		if (!IsPostBack)
		{
			// The id is kept in the hidden field so the click handler reads it from the posted
			// form.
			string id_Update = Request.QueryString["id"];     // 隐藏控件
			id.Value = id_Update;
			string connStr = WebConfigurationManager.ConnectionStrings["connStr"].ConnectionString;
			OleDbConnection conn = new OleDbConnection(connStr);
			conn.Open();
			string sql = "select * from tAdmin where fid=?";
			OleDbCommand cmd = new OleDbCommand(sql, conn);
			cmd.Parameters.AddWithValue("@fid", id_Update);
			OleDbDataReader dr = cmd.ExecuteReader();
			// If no row matches the id, the name box stays empty.
			if (dr.Read())
			{
				txtAdminName.Text = dr["fuserName"].ToString();
			}
			dr.Dispose();
			conn.Close();
		}
	    
	}
	protected void btnadminUserUpdate_Click(object sender, EventArgs e)
	{
		// Both fields are required, so every update must re-enter a password, and the stored hash
		// is always replaced.
		if (this.Page.IsValid)
		{
			string newAdminName = txtAdminName.Text;
			string newAdminPassword = txtPassword.Text;
			newAdminPassword = FormsAuthentication.HashPasswordForStoringInConfigFile(newAdminPassword, "MD5");
			string UpdateID = id.Value;
			string connStr = WebConfigurationManager.ConnectionStrings["connStr"].ConnectionString;
			OleDbConnection conn = new OleDbConnection(connStr);
			conn.Open();
			// Parameters are bound by position, so they are added in the order of the ? markers:
			// name, password, then fid.
			string sql = "update tAdmin set fuserName=?,fPassword=? where fid=?";
			OleDbCommand cmd = new OleDbCommand(sql, conn);
			cmd.Parameters.AddWithValue("@fuserName", newAdminName);
			cmd.Parameters.AddWithValue("@fPassword", newAdminPassword);
			cmd.Parameters.AddWithValue("@fid", UpdateID);
			int isOk = cmd.ExecuteNonQuery();
			if (isOk > 0)
			{
				updateOKinfo.Text = "修改成功";
			}
			else
			{
				updateOKinfo.Text = "修改不成功";
			}
			conn.Close();
		}
		// This is outside the IsValid check, so the form is hidden after any click, even one that
		// failed validation.
		AdminNameUpdate.Visible = false;
	}
}
