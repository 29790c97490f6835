namespace UtilLog.Enum
{
    /// <summary>
    /// The module a log belongs to; the name is the folder under Log/.
    /// </summary>
    public enum ELogIdentify
    {
        Sale,
        Wholesale,
        bcBillClient,
        React
    }
}
