namespace OwnDrawControl.Zenvovel.Control.MyComboBox
{
    /// <summary>
    /// Defines the option about rounding.
    /// </summary>
    public enum RoundStyle
    {
        /// <summary>No round</summary>
        None = 0,
        /// <summary>All corners are round</summary>
        All = 1,
        /// <summary>Both left corners are round</summary>
        Left = 2,
        /// <summary>Both right corners are round</summary>
        Right = 3,
        /// <summary>Both top corners are round</summary>
        Top = 4,
        /// <summary>Both bottom corners are round</summary>
        Bottom = 5,
        /// <summary>Bottom left corner is round</summary>
        BottomLeft = 6,
        /// <summary>Bottom right corner is round</summary>
        BottomRight = 7
    }
}
