/*
 * Lists the four visual states of a system button, including pressed and then left by the cursor.
 */
namespace OwnDrawControl
{
    public enum SystemButtonState
    {
        /// <summary>正常状态</summary>
        Normal = 0,
        /// <summary>高亮状态</summary>
        HighLight = 1,
        /// <summary>按下状态</summary>
        Down = 2, 
        /// <summary>按下后离开状态</summary>
        DownLeave = 3
    }
}
