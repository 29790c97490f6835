namespace OwnDrawControl
{
    public enum ControlStyleEnum : int
    {
        /// <summary>
        /// The numeric values are what get stored when Style is serialized.
        /// </summary>
        Win7 = 0,
        Win8 = 1,
        /// <summary>
        /// The styles below are flat looks (drawn like Win8 with the colours the caller sets);
        /// IconButton draws the button's BackgroundImage under its text.
        /// </summary>
        Normal = 2,
        Default = 3,
        Common = 4,
        Flat = 5,
        Blue = 6,
        red0 = 7,
        Override = 8,
        DrawDIY = 9,
        IconButton = 10
    }
}
