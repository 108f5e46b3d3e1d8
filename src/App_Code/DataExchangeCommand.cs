/// <summary>
/// The command that a data exchange button or list row posts.
/// </summary>
public enum DataExchangeCommand
{
    Export,
    ExportSelectedData,
    Import,
    Delete,
    /// <summary>
    /// The delete buttons post "Del": the same command as Delete.
    /// </summary>
    Del = Delete
}
