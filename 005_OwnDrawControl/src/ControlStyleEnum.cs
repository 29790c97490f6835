namespace OwnDrawControl
{
    public enum ControlStyleEnum : int
    {
        /// <summary>
        /// The numeric values are what get stored when Style is serialized.
        /// </summary>
        Win7 = 0,
        Win8 = 1
    }
}
