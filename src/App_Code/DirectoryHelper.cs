using System.IO;
using System.Web;

/// <summary>
/// Finds the folders under the application root where the data exchange files lie.
/// </summary>
public static class DirectoryHelper
{
    private static string m_IBVPath = HttpRuntime.AppDomainAppPath;

    /// <summary>
    /// Keeps the application's physical root.
    /// </summary>
    public static void SetIBVPath(HttpServerUtility server, HttpRequest request)
    {
        m_IBVPath = server.MapPath(request.ApplicationPath);
    }

    /// <summary>
    /// Returns the folder DataExchange/&lt;kind&gt; relative to the root, creating it when it is missing.
    /// </summary>
    public static string GetUPLoadPath(string dataExchangeKind)
    {
        string path = Path.Combine("DataExchange", dataExchangeKind);
        Directory.CreateDirectory(Path.Combine(m_IBVPath, path));
        return path;
    }

    /// <summary>
    /// Returns the full path of the folder of the command.
    /// </summary>
    public static string GetPathByCommand(DataExchangeCommand command)
    {
        return Path.Combine(m_IBVPath, GetUPLoadPath(command.ToString()));
    }
}
