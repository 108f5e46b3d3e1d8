using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

/// <summary>
/// Example page: hosts the four user controls and writes what their events hand on into Message.
/// </summary>
public partial class _Default : System.Web.UI.Page
{
    protected void Header_DataExchangeButtonClick(object sender, EventArgs e)
    {
        Message.Text = "DataExchangeButtonClick";
    }

    /// <summary>
    /// Shows the new file in the Import list; null lets the control send its own success alert.
    /// </summary>
    protected string Upload_UploadFiled(object sender, string filename)
    {
        Message.Text = Server.HtmlEncode(string.Format("UploadFiled: {0}, UploadOperator={1}, ReconveImport={2}",
            filename, Upload.UploadOperator.Checked, Upload.ReconveImport.Checked));
        ImportList.BindDate();
        return null;
    }

    protected void ImportList_DateItemCommand(object sender, RepeaterCommandEventArgs e)
    {
        Message.Text = Server.HtmlEncode(string.Format("DateItemCommand: {0} {1}", e.CommandName, e.CommandArgument));
    }

    protected void ImportList_DateSouceChange(List<DataExchangeInfo> DataExchangeInfos, EventArgs e)
    {
        List<string> fileNames = new List<string>();
        foreach (DataExchangeInfo dataExchangeInfo in DataExchangeInfos)
        {
            fileNames.Add(dataExchangeInfo.FileName);
        }
        Upload.FileList = string.Join(",", fileNames.ToArray());
    }

    protected void DownloadList_DateItemCommand(object sender, RepeaterCommandEventArgs e)
    {
        Message.Text = Server.HtmlEncode(string.Format("DateItemCommand: {0} {1}, IsCheckBoxChecked={2}",
            e.CommandName, e.CommandArgument, DownloadList.IsCheckBoxChecked(e)));
    }
}
