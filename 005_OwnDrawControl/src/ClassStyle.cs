namespace OwnDrawControl
{
    /// <summary>
    /// This enumeration defines the class styles for a window.
    /// </summary>
    public enum ClassStyle
    {
        /// <summary>
        /// Shadow Window Class Style. 
        /// To use this style  the OS has to be Windows XP or higher.
        /// </summary>
        CS_DropSHADOW = 0x00020000,
    }
}
