/*
 * Inserts a new tAddressList record from the form's text boxes when the page validators pass,
 * stamping it with the current server time. After a successful insert it shows a confirmation and
 * hides pnlViewOK.
 */
using System;

using System.Data.OleDb;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_Do_AddressList_AddressList_add : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void btnSubmit(object sender, EventArgs e)
    {
        // IsValid reflects the page's validators; if any of them fails, nothing is written.
        if (IsValid)
        {
            string fName = tbName.Text;
            string fTel = tbTel.Text;
            string fQQ = tbQQ.Text;
            string fEmail = tbEmail.Text;
            string fWorkUnit = tbWorkUnit.Text;
            string fJob = tbJob.Text;
            string fAddress = tbAddress.Text;
            string fZipCode = tbZipCode.Text;
            string fNote = tbNote.Text;
            // The time is stored as text in the server culture's default date format.
            string fCreateTime = DateTime.Now.ToString();
            string connStr = System.Web.Configuration.WebConfigurationManager.ConnectionStrings["connStr"].ConnectionString;
            OleDbConnection conn = new OleDbConnection(connStr);
            conn.Open();
            // Ten columns and ten ? marks; fid is not listed, so its value is left to the
            // database.
            string sqlStr = "insert into tAddressList(fName, fTel, fQQ, fEmail, fWorkUnit, " +
                            "fJob, fAddress, fZipCode, fNote, fCreateTime)" +
                            "values(?, ?, ?, ?, ?, " +
                            "?, ?, ?, ?, ?) ";
            OleDbCommand cmd = new OleDbCommand(sqlStr, conn);
            // The order must match the column list, since OleDb binds ? parameters by position.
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
            int result = cmd.ExecuteNonQuery();
            conn.Close();
            // A single inserted row gives 1; otherwise the form stays visible with no message.
            if (result > 0)
            {
                ltlOK.Text = "添加成功！！！";
                pnlViewOK.Visible = false;
            }
        }
    }
}
