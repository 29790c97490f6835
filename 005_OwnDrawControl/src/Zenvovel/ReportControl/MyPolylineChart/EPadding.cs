namespace OwnDrawControl.Zenvovel.ReportControl.MyPolylineChart
{
    /// <summary>
    /// 边距
    /// </summary>
    public struct EPadding //Padding of every edge
    {
        /// <summary>
        /// 上
        /// </summary>
        internal int Top; //Top padding
        /// <summary>
        /// 左
        /// </summary>
        internal int Left; //Left padding
        /// <summary>
        /// 下
        /// </summary>
        internal int Bottom; //Bottom padding
        /// <summary>
        /// 右
        /// </summary>
        internal int Right; //Right padding
    }
}
