namespace UtilSendMessage.Enum
{
    /// <summary>
    /// Window message numbers (above WM_USER = 0x0400) exchanged between the trading window and
    /// the main window. They stay clear of 1030/1031, which the bill window sends.
    /// </summary>
    public enum EDemoMessageType
    {
        EConnectQuoteFalse = 0x0400 + 100,
        ESysState,
        ENow,
        ETradeDayChanged,
        ETradeEenturst,
        ETradError,
        ECloseWarehouse
    }
}
