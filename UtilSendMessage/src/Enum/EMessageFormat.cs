namespace UtilSendMessage.Enum
{
    /// <summary>
    /// How the receiver reads MessageContent.
    /// </summary>
    public enum EMessageFormat
    {
        ClassObject,
        String,
        EString
    }
}
