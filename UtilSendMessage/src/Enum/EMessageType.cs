namespace UtilSendMessage.Enum
{
    /// <summary>
    /// Window message numbers (above WM_USER = 0x0400) sent to the market analysis window.
    /// </summary>
    public enum EMessageType
    {
        OpenMarketAnalyzeForm = 0x0400 + 200
    }
}
