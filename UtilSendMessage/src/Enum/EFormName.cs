namespace UtilSendMessage.Enum
{
    /// <summary>
    /// The windows that exchange messages; a window registers its handle under its name with
    /// UtilSendMessage.AddHwnd.
    /// </summary>
    public enum EFormName
    {
        BillForm,
        PrincipalForm,
        EDemo,
        EMainForm,
        MainForm,
        MarketAnalyzeForm,
        ReactTradeView
    }
}
