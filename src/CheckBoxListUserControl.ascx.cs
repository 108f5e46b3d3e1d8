/*
 * Lists the .zip files in a directory picked by CommandName, binds them to the repWishList
 * repeater and handles its item commands. Page_Load sets the path context through DirectoryHelper
 * and hooks the repeater's ItemCommand. Page_PreRender binds only on the first request, so
 * CommandName and CommandText set before then decide what is listed. A Delete command removes the
 * file and rebinds. Any other command is passed on through DateItemCommand. Every bind raises
 * DateSouceChange with the bound list.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using Microsoft.VisualBasic.FileIO;

public partial class CheckBoxListUserControl : System.Web.UI.UserControl
{
    //命令名称
    private DataExchangeCommand m_CommandName = DataExchangeCommand.ExportSelectedData;
    //命令文本
    private string m_CommandText = string.Empty;
    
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

    public string CommandText
    {

        get
        {
            return m_CommandText;
        }
        set
        {
            m_CommandText = value;
        }
    }

    //第一步：申明委托
    public delegate void DateItemCommandEventHandler(object sender, RepeaterCommandEventArgs e);

    //第二步：定义事件
    public event DateItemCommandEventHandler DateItemCommand;

    //第三步：为委托申明方法
    public delegate void DateSouceChangeEventHander(List<DataExchangeInfo> DataExchangeInfos, EventArgs e);

    //第四步：定义事件
    public event DateSouceChangeEventHander DateSouceChange;

    protected void Page_Load(object sender, EventArgs e)
    {
        DirectoryHelper.SetIBVPath(Server,Request);
        // The handler is attached on every load, postbacks included, so repeater commands raised
        // later in a postback reach repWishList_ItemCommand.
        this.repWishList.ItemCommand += new RepeaterCommandEventHandler(repWishList_ItemCommand);
    }

    private void repWishList_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        string fileName = e.CommandArgument.ToString();
        // The match ignores case, so "delete" maps to Delete; a name that matches no
        // DataExchangeCommand member makes Enum.Parse throw ArgumentException.
        DataExchangeCommand commandName=(DataExchangeCommand)Enum.Parse(typeof(DataExchangeCommand), e.CommandName, true);
        //DataExchangeCommand.Delete删除操作
        if (commandName == DataExchangeCommand.Delete)
        {
            //删除文件
            DeleteFile(fileName);
            //重新绑定
            BindDate();
        }
        else
        {
            // Commands other than Delete are passed on only when something has subscribed;
            // otherwise they are ignored.
            if(DateItemCommand != null)
            {
                //传递给相应的处理事件
                DateItemCommand(source, e);
            }
        }
    }
    //判断checkbox是否被选中
   public bool IsCheckBoxChecked(RepeaterCommandEventArgs e)
    {
        if(e.Item!=null)
        {
            // Returns the state of the first CheckBox found directly among the item's controls,
            // without searching nested controls; with no item or no CheckBox the result is false.
            foreach (Control control in e.Item.Controls)
            {
                if (control is CheckBox)
                {
                    CheckBox chk = control as CheckBox;
                    return chk.Checked;
                }
            }
        }
        return false;
    }

    protected void Page_PreRender(object sender, EventArgs e)
    {
        // Postbacks are not rebound here; after a delete the list is refreshed by the explicit
        // BindDate call in the command handler.
        if(!IsPostBack)
        {
            BindDate();
        }
    }

    protected void DateItem_Command(object sender, CommandEventArgs e)
    {

    }

    public  void BindDate()
    {
       List< DataExchangeInfo> dataExchangeInfos = GetDataByCommand();
       foreach (DataExchangeInfo dataExchangeInfo in dataExchangeInfos)
       {
           // Each bound item carries this control's current command name and text.
           dataExchangeInfo.CommandName=m_CommandName.ToString();
           dataExchangeInfo.CommandText=m_CommandText;
       }
       this.repWishList.DataSource = dataExchangeInfos;
       this.repWishList.DataBind();

       // Subscribers receive the same list instance that was just bound, after DataBind has run.
       if(DateSouceChange != null)
       {
           DateSouceChange(dataExchangeInfos,new EventArgs());
       }
    }
    /// <summary>
    /// 根据指定的DataExport获取指定的路径下的
    /// 文件(压缩文件)
    /// </summary>
    private List<DataExchangeInfo> GetDataByCommand()
    {
        // GetFiles with a pattern searches only the top directory; an empty directory yields an
        // empty list and an empty repeater.
        List<DataExchangeInfo> dataExchangeInfos = new List<DataExchangeInfo>();
        //得到找到找路径
        string filePath = DirectoryHelper.GetPathByCommand(this.CommandName);
        //创建一个DirectoryInfo对象
        DirectoryInfo dirInfo =
             new DirectoryInfo(filePath);
        //得到文件
        foreach (FileInfo fileInfo in dirInfo.GetFiles("*.zip"))
        {
            DataExchangeInfo dataExchangeInfo = new DataExchangeInfo();
            dataExchangeInfo.FileName = fileInfo.Name;
            dataExchangeInfos.Add(dataExchangeInfo);
        }
        return dataExchangeInfos;
    }

    /// <summary>
    /// 删除之中的文件
    /// </summary>
    private void DeleteFile(string fileName)
    {
        string filePath = DirectoryHelper.GetPathByCommand(this.CommandName);
        // The name from the command argument is joined to the directory for the current
        // CommandName, the same directory the list was read from.
        string fullFileName = System.IO.Path.Combine(filePath, fileName); //文件物理路径
        FileInfo fileInfo = new FileInfo(fullFileName);
        // Setting Normal clears attributes such as read-only, which would otherwise make the
        // delete fail; FileSystem.DeleteFile with only a path deletes permanently rather than to
        // the recycle bin.
        fileInfo.Attributes = FileAttributes.Normal;
        FileSystem.DeleteFile(fullFileName);
    }
}
