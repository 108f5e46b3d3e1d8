/// <summary>
/// The kind of data exchange that a file is uploaded for; it names the upload folder.
/// </summary>
public enum DataExchangeKind
{
    Import
}
