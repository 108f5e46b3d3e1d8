/// <summary>
/// One file of a data exchange folder and the command its list row posts.
/// </summary>
public class DataExchangeInfo
{
    private string m_FileName = string.Empty;
    private string m_CommandName = string.Empty;
    private string m_CommandText = string.Empty;

    /// <summary>
    /// The file's name, without its folder.
    /// </summary>
    public string FileName
    {
        get { return m_FileName; }
        set { m_FileName = value; }
    }

    /// <summary>
    /// The DataExchangeCommand that the row button posts.
    /// </summary>
    public string CommandName
    {
        get { return m_CommandName; }
        set { m_CommandName = value; }
    }

    /// <summary>
    /// The row button's text.
    /// </summary>
    public string CommandText
    {
        get { return m_CommandText; }
        set { m_CommandText = value; }
    }
}
