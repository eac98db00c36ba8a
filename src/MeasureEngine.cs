namespace Pegasus.Common.Contracts.MeasureEngine
{
    /// <summary>
    /// WIB result meta data
    /// </summary>
    public class WibResultMetaData
    {
    }

    /// <summary>
    /// WIB help level
    /// </summary>
    public class WibHelpLevel
    {
    }
}
