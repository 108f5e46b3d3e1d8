/*
 * Lists the .zip files in the folder that DirectoryHelper maps to the current DataExchangeCommand
 * and binds them to the repWishList repeater. Each load sets the base path and hooks the
 * repeater's item command. The first request binds during PreRender; on postbacks the list is
 * rebound only after a deletion or an explicit BindDate call. A Del item command deletes the named
 * file and rebinds, while other commands go to DateItemCommand subscribers. After each bind,
 * DateSouceChange receives the same list that was bound.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using System.IO;
using Microsoft.VisualBasic.FileIO;
public partial class ListUserControl : System.Web.UI.UserControl
{
    public delegate void DateItemCommandEventHandler(object sender, RepeaterCommandEventArgs e);

    public event DateItemCommandEventHandler DateItemCommand;


    public delegate void DateSouceChangeEventHander(List<DataExchangeInfo> DataExchangeInfos, EventArgs e);

    public event DateSouceChangeEventHander DateSouceChange;

    private DataExchangeCommand m_CommandName = DataExchangeCommand.Export;

    public DataExchangeCommand CommandName
    {
        get
        {
            return m_CommandName;
        }
        set
        {
            m_CommandName = value;
        }
    }

    private string m_CommandText = string.Empty;

    public string CommandText
    {
        get { return m_CommandText; }
        set { m_CommandText = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every load, ahead of the PreRender bind and the item command handling that look
        // up folders through DirectoryHelper.
        DirectoryHelper.SetIBVPath(Server, Request);
        // Handlers attached in code do not survive postbacks, so this runs on each load; without
        // it, item commands would not reach repWishList_ItemCommand.
        this.repWishList.ItemCommand += new RepeaterCommandEventHandler(repWishList_ItemCommand);
    }

    private void repWishList_ItemCommand(object source, RepeaterCommandEventArgs e)
	{
        string fileName = e.CommandArgument.ToString();

        // The parse ignores case, so "del" matches Del; a name that is not a DataExchangeCommand
        // member throws ArgumentException.
        DataExchangeCommand command = (DataExchangeCommand)Enum.Parse(typeof(DataExchangeCommand), e.CommandName, true);

        if(command == DataExchangeCommand.Del)
        {
            DeleteFile(fileName);
           
            // Rebinding drops the deleted file from the list shown for this postback.
            this.BindDate();
			return;
        }
        // Only commands other than Del reach subscribers; with none attached the command is
        // ignored.
        if (DateItemCommand != null)
		{
			DateItemCommand(source, e);
			return;
		}
    }

    protected void Page_PreRender(object sender, EventArgs e)
    {
        if (IsPostBack == false)
        {
            this.BindDate();
        }
    }

    protected void DateItem_Command(object sender, CommandEventArgs e)
    {
    }

    public void BindDate()
    {
        List<DataExchangeInfo> dataExchangeInfos = GetDataByCommand();

        // Each item carries this control's command, stored as the enum name such as "Export", and
        // its text for use by the repeater template.
        foreach (DataExchangeInfo dataExchangeInfo in dataExchangeInfos)
        {
            dataExchangeInfo.CommandName = m_CommandName.ToString();
            dataExchangeInfo.CommandText = m_CommandText;
        }

        this.repWishList.DataSource = dataExchangeInfos;
        this.repWishList.DataBind();

        if (DateSouceChange != null)
        {
            DateSouceChange(dataExchangeInfos, new EventArgs());
        }
    }

    private List<DataExchangeInfo> GetDataByCommand()
    {
        List<DataExchangeInfo> dataExchangeInfos = new List<DataExchangeInfo>();
        DataExchangeInfo dataExchangeInfo;

        string path = DirectoryHelper.GetPathByCommand(m_CommandName);

        DirectoryInfo directoryInfo = new DirectoryInfo(path);

        // Lists only top-level *.zip files; an empty folder yields an empty list, and a missing
        // folder throws DirectoryNotFoundException.
        foreach (FileInfo fileInfo in directoryInfo.GetFiles("*.zip"))
        {
            dataExchangeInfo = new DataExchangeInfo();
            dataExchangeInfo.FileName = fileInfo.Name;

            dataExchangeInfos.Add(dataExchangeInfo);
        }

        return dataExchangeInfos;
    }

    private void DeleteFile(string fileName)
    {
        string path = DirectoryHelper.GetPathByCommand(m_CommandName);

        // Resolving to a full path collapses segments such as ..\ before the folder check below.
        string fullFileName = Path.GetFullPath(Path.Combine(path, fileName));

        string baseDirectory = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
        string fileDirectory = (Path.GetDirectoryName(fullFileName) ?? string.Empty).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);

        // Deletion goes ahead only if the resolved file sits directly in the command's folder,
        // compared case-insensitively; for example ..\x.zip resolves to the parent folder and is
        // skipped, as is an argument that names no file.
        if (string.IsNullOrEmpty(Path.GetFileName(fullFileName))
            || !string.Equals(fileDirectory, baseDirectory, StringComparison.OrdinalIgnoreCase))
        {
            return;
        }

        FileInfo file = new FileInfo(fullFileName);

        // Clearing attributes such as read-only lets the delete succeed.
        file.Attributes = FileAttributes.Normal;

        FileSystem.DeleteFile(fullFileName);
        
    }
    
}
