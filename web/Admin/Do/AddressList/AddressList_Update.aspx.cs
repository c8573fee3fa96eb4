/*
 * Edits one tAddressList record chosen by the id query-string value. On the first request the
 * record's fields fill the text boxes, and the id is kept in the hidden field hfId. On submit,
 * btnSubmit reads the id back from hfId and writes every box, plus the current time, back to that
 * row. A request without an id is redirected to the site root.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;

public partial class Admin_Do_AddressList_AddressList_Update : System.Web.UI.Page
{
    string connStr = System.Web.Configuration.WebConfigurationManager.ConnectionStrings["connStr"].ConnectionString;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string fid = Request.QueryString["id"];
            // Only a missing id redirects; an id that matches no row leaves the boxes empty and
            // still shows the page.
            if (fid == null)
            {
                Response.Redirect("~/");
                return;
            }
            // Stored before the query so that the submit postback updates this same row.
            hfId.Value = fid;
            OleDbConnection conn = new OleDbConnection(connStr);
            conn.Open();
            string sqlStr = "select * from tAddressList where fid=?";
            OleDbCommand cmd = new OleDbCommand(sqlStr, conn);
            cmd.Parameters.AddWithValue("?", fid);
            OleDbDataReader odr = cmd.ExecuteReader();
            if (odr.Read())
            {
                tbName.Text = odr["fName"].ToString();
                tbTel.Text = odr["fTel"].ToString();
                tbQQ.Text = odr["fQQ"].ToString();
                tbEmail.Text = odr["fEmail"].ToString();
                tbWorkUnit.Text = odr["fWorkUnit"].ToString();
                tbJob.Text = odr["fJob"].ToString();
                tbAddress.Text = odr["fAddress"].ToString();
                tbZipCode.Text = odr["fZipCode"].ToString();
                tbNote.Text = odr["fNote"].ToString();
            }
            conn.Close();
        }
    }
    protected void btnSubmit(object sender, EventArgs e)
    {
        if (IsValid)
        {
            string fid = hfId.Value;
            string fName = tbName.Text;
            string fTel = tbTel.Text;
            string fQQ = tbQQ.Text;
            string fEmail = tbEmail.Text;
            string fWorkUnit = tbWorkUnit.Text;
            string fJob = tbJob.Text;
            string fAddress = tbAddress.Text;
            string fZipCode = tbZipCode.Text;
            string fNote = tbNote.Text;
            // fCreateTime is overwritten with the current server time on every edit, as text in
            // the server culture's default date format.
            string fCreateTime = DateTime.Now.ToString();
            OleDbConnection conn = new OleDbConnection(connStr);
            conn.Open();
            string sqlStr = "update tAddressList set " +
                            "fName=?, fTel=?, fQQ=?, " +
                            "fEmail=?, fWorkUnit=?, fJob=?, fAddress=?, " +
                            "fZipCode=?, fNote=?, fCreateTime=? " +
                            "where fid=?";
            OleDbCommand cmd = new OleDbCommand(sqlStr, conn);
            // Parameters go in the same order as the ? marks in sqlStr: the nine fields, then the
            // time, and fid last. OleDb matches them by position, so reordering either side would
            // write values into the wrong columns or match the wrong row.
            cmd.Parameters.AddWithValue("?", fName);
            cmd.Parameters.AddWithValue("?", fTel);
            cmd.Parameters.AddWithValue("?", fQQ);
            cmd.Parameters.AddWithValue("?", fEmail);
            cmd.Parameters.AddWithValue("?", fWorkUnit);
            cmd.Parameters.AddWithValue("?", fJob);
            cmd.Parameters.AddWithValue("?", fAddress);
            cmd.Parameters.AddWithValue("?", fZipCode);
            cmd.Parameters.AddWithValue("?", fNote);
            cmd.Parameters.AddWithValue("?", fCreateTime);
            cmd.Parameters.AddWithValue("?", fid);
            int result = cmd.ExecuteNonQuery();
            conn.Close();
            // On success the message is set and pnlViewOK is hidden; if no row matched (result 0),
            // the page shows no change.
            if (result > 0)
            {
                ltlOK.Text = "修改成功！！！";
                pnlViewOK.Visible = false;
            }
        }
    }
}
