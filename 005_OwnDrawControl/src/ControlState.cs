namespace OwnDrawControl
{
    /// <summary>
    /// Separate from the MyComboBox ControlState, which has the same name in another namespace.
    /// </summary>
    public enum ControlState
    {
        Normal = 0,
        /// <summary>
        /// Highlight state
        /// </summary>
        Highlight = 1,
        /// <summary>Down state</summary>
        Down = 2,
        /// <summary>Focus state</summary>
        Focus = 3,
        ///<summary> Disabled state </summary>
        Disabled = 4,
    }
}
