namespace OwnDrawControl
{
    /// <summary>
    /// The numbers match the order of mouse actions, so they can be compared by value.
    /// </summary>
    public enum MouseOperate
    {
        /// <summary>移动 </summary>
        Move = 0,
        /// <summary>按下</summary>
        Down = 1,
        /// <summary>抬起</summary>
        Up = 2,
        /// <summary>离开</summary>
        Leave = 3
    }
}
