namespace OwnDrawControl.Zenvovel.Control.MyComboBox
{
    /// <summary>
    /// Defines the state of the control.
    /// </summary>
    public enum ControlState
    {
        /// <summary>Normal state</summary>
        Normal = 0,
        /// <summary>Hover state</summary>
        Hover = 1,
        /// <summary>Pressed state</summary>
        Pressed = 2,
        /// <summary>Focus state</summary>
        Focused = 3
    }
}
