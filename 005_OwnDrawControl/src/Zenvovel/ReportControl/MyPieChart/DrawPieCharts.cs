/*
 * Renders a two-ring pie chart with a legend into an off-screen bitmap the size of the target
 * rectangle, then copies it onto the caller's Graphics at the rectangle's top-left corner. The
 * left three quarters hold a square pie inset by PiePad, and the right quarter holds a legend with
 * one row per colour taken. Each top-level item gets an inner slice sized by its share of the sum
 * of absolute values, and its sub-items split that same angle in the outer ring. colorIndex is
 * shared between DrawPieChart and DrawOuterPie: each slice or sub-slice takes the next colour and
 * the legend row of the same index, so an item's sub-items are coloured before the item itself.
 * The overload taking a colour list swaps the palette for that one call only.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace OwnDrawControl.Zenvovel.ReportControl.MyPieChart
{
    /// <summary>
    /// 饼状图的图例结构
    /// </summary>
    public class IntroData
    {
        /// <summary>
        /// 标识该图例是否被使用过
        /// </summary>
        public bool isUsed;

        /// <summary>
        /// 该图例绘制的起始位置
        /// </summary>
        public System.Drawing.Point startPoint;
    }

    /// <summary>
    /// 饼状图的绘图操作
    /// </summary>
    public class DrawPieCharts
    {
        #region 常量字段

        /// <summary>
        /// PI
        /// </summary>
        public const double PI = 3.1415926535898;

        #endregion

        #region 私有字段

        /// <summary>
        /// 饼状图的内边距
        /// </summary>
        private EPadding padding;

        /// <summary>
        /// 当前饼状图的颜色对应的索引
        /// </summary>
        private int colorIndex = 0;

        /// <summary>
        /// 均匀分配的图例高度
        /// </summary>
        private int uniHeight;

        /// <summary>
        /// 字符串绘制刷
        /// </summary>
        public Brush stringBrush;

        /// <summary>
        /// 饼状图区域
        /// </summary>
        private Rectangle pieRect;

        /// <summary>
        /// 图例区域
        /// </summary>
        private Rectangle introRect;

        #endregion

        #region 公有字段

        /// <summary>
        /// 背景颜色
        /// </summary>
        public Color BackColor = Color.White;

        /// <summary>
        /// 前景颜色
        /// </summary>
        public Color ForeColor = Color.Black;

        /// <summary>
        /// 绘图字体
        /// </summary>
        public Font font = new Font("宋体", 10f);

        /// <summary>
        /// 饼图的边际距
        /// </summary>
        private int PiePad = 40;

        #endregion


        /// <summary>
        /// 饼状图颜色区
        /// </summary>
        private List<Color> drawPieColors = DefineColors.ColorList;

        /// <summary>
        /// 绘制饼状图,传入指定的饼状图颜色区
        /// </summary>
        /// <param name="graphic">绘图要求</param>
        /// <param name="rect">饼状图所要绘制图的矩形区</param>
        /// <param name="dataList">绘制二级区间图的数据集</param>
        public void DrawPieChart(Graphics graphic, Rectangle rect,List<DataVO> dataList, List<Color> colors)
        {
            // The supplied list replaces the palette for this call only, and the finally block
            // restores DefineColors.ColorList even when drawing throws. A null dataList or colors
            // throws from the count below before the other overload's own null check is reached.
            try
            {
                // The supplied colours are used only when there are at least as many as items and
                // sub-items together, as each of them takes one colour.
                if (dataList.Count + dataList.Sum(d => d.subData == null ? 0 : d.subData.Count) > colors.Count)
                {
                    //如果数据个数比颜色个数还多，就使用系统的颜色库
                    drawPieColors = DefineColors.ColorList;
                }
                else
                {
                    //如果指定的颜色个数比数据个数多，就采用指定颜色绘图
                    drawPieColors = colors;
                }
                //绘制饼状图
                DrawPieChart(graphic, rect, dataList);
            }
            catch (Exception e)
            {
                // The exception leaves the method, and the finally block still runs on the way out
                // and restores the palette.
                throw e;
            }
            finally
            {
                //绘图结束，还原颜色为系统原来的颜色区
                drawPieColors = DefineColors.ColorList;
            }
        }

        /// <summary>
        /// 绘制饼状图
        /// </summary>
        /// <param name="graphic">绘图要求</param>
        /// <param name="rect">饼状图所要绘制图的矩形区</param>
        /// <param name="dataList">绘制饼状图</param>
        public void DrawPieChart(Graphics graphic, Rectangle rect, List<DataVO> dataList)
        {
            //进行异常处理
            if (graphic == null || dataList == null)
            {
                // Both checks run before any field changes, so a call that fails here leaves
                // colorIndex and the rectangles as they were.
                throw new NullReferenceException("参数为空");
            }
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                //如果矩形区的宽和高为0，就抛出异常
                throw new ArgumentOutOfRangeException("矩形宽度和高度不能小于0");
            }
            //初始化颜色索引为0
            colorIndex = 0;
            //文字画刷没有设置时用前景色
            if (stringBrush == null)
            {
                // The brush is created from ForeColor at the first call and then kept, so later
                // ForeColor changes do not affect text drawn with stringBrush; DrawPieIntro builds
                // its own brush from ForeColor each time.
                stringBrush = new SolidBrush(ForeColor);
            }
            //预处理绘图的双缓存
            Bitmap bitmap = new Bitmap(rect.Width, rect.Height);
            // A new bitmap starts fully transparent, so any area that no slice or label covers
            // lets the target show through when the bitmap is copied; the bitmap's Graphics takes
            // its smoothing and compositing settings from the target.
            Graphics graph = SetDoubleBuffer(graphic, bitmap, rect);
            
            //初始化饼状图绘图参数
            double total = 0;//计算总数

            //计算饼状图的矩形区域（位图坐标，位图最后画到rect的左上角）
            pieRect = new Rectangle(0, 0, rect.Width * 3 / 4, rect.Height);
           
            //图例矩形区，固定在右边区域
            introRect = new Rectangle(rect.Width * 3 / 4, 0, rect.Width / 4, rect.Height);
           
            //画饼时开始的弧度
            float drawInnerStartAngle = 0;

            //设置饼状图边际距
            PiePad = 40;
            // numberCount sets the legend row height. When it is 0 there is nothing to draw, so
            // both off-screen objects are disposed and the target is left untouched.
            int numberCount = CalculateDataCount(dataList);
            if (numberCount == 0)
            {
                //如果有数值的数据为0，就不需要绘图了
                graph.Dispose();
                bitmap.Dispose();
                return;
            }

            //计算数据的总数,最后画完饼图再画图例，现在让图例的高度均匀分布
            uniHeight = (introRect.Height - PiePad * 2) / numberCount;

            foreach (DataVO vo in dataList)
            {
                // Absolute values keep total positive when some values are negative; total cannot
                // be 0 here, because numberCount counted at least one non-zero item value.
                total += System.Math.Abs(vo.value);
            }
            {
                //算饼图的高度和宽度的差值区域
                int deltaAbs = System.Math.Abs(pieRect.Height - pieRect.Width) / 2;
                //进入这个 if 块说明 矩形区要绘图的宽度大于矩形的高度
                if (pieRect.Width > pieRect.Height)
                {
                    // This squares the pie area and insets it by PiePad on every side. Example:
                    // rect 800 x 300 gives pieRect 600 x 300 and deltaAbs 150, so the pie becomes
                    // (190, 40, 220, 220).
                    pieRect = new Rectangle(pieRect.X + deltaAbs + PiePad, pieRect.Y + PiePad, pieRect.Width - (deltaAbs + PiePad) * 2, pieRect.Height - PiePad * 2);
                }//进入这个 else 块说明 矩形区要绘图的宽度小于或等于矩形的高度
                else
                {
                    // Example: rect 400 x 300 gives pieRect 300 x 300 and deltaAbs 0, so this
                    // branch yields (40, 40, 220, 220).
                    pieRect = new Rectangle(pieRect.X + PiePad, pieRect.Y + deltaAbs + PiePad, pieRect.Width - PiePad * 2, pieRect.Height - (deltaAbs + PiePad) * 2);
                }
                {
                    //小的圆形区域，主要用于画内环
                    Rectangle innerPieRect = new Rectangle(pieRect.X + pieRect.Width / 8, pieRect.Y + pieRect.Height / 8, pieRect.Width - pieRect.Width / 4, pieRect.Height - pieRect.Height / 4);

                    //小小的圆形区域，主要用于画内环
                    Rectangle innerPieRect1 = new Rectangle(pieRect.X + pieRect.Width / 4, pieRect.Y + pieRect.Height / 4, pieRect.Width - pieRect.Width / 2, pieRect.Height - pieRect.Height / 2);
                    {
                        //饼状图的绘图操作
                        {
                            // For each item, the outer ring is filled first over the whole pie
                            // sector. A BackColor sector at three quarters of the size and the
                            // item's colour at half the size then cover its middle, leaving a
                            // sub-item band outside and a BackColor band between. Angles are
                            // truncated to whole degrees and the last item takes the rest: seven
                            // equal values give 51 degrees to each of the first six, 306 in all,
                            // and 54 to the last.
                            for (int i = 0; i < dataList.Count; i++)
                            {
                                //饼状图绘图区的弧度范围
                                float degree;
                                {
                                    //根据数值占比与饼状图的弧度大小（360度）的比例关系计算饼状图的弧度范围
                                    degree = (int)(dataList[i].value / total * 360);
                                    //设置最后一个数据点的弧度范围，由于精度问题，可能无法正好计算出360度，所以将最后一个弧度范围等于 360-已经计算出的所有弧度
                                    if (i == dataList.Count - 1)
                                    {
                                        //该扇形的弧度等于总弧度（360度）减去已经使用过的弧度
                                        degree = 360 - drawInnerStartAngle;
                                    }
                                }

                                //绘制饼状图的外环
                                DrawOuterPie(graph, pieRect, drawInnerStartAngle, degree, dataList[i].subData);
 
                                //绘制内环
                                graph.FillPie(new SolidBrush(BackColor), innerPieRect, drawInnerStartAngle, degree);
                                // colorIndex has already moved past this item's sub-items in
                                // DrawOuterPie, so the item takes the colour that follows them.
                                Brush BrushForPie = new SolidBrush(drawPieColors[colorIndex++]);
                                graph.FillPie(BrushForPie, innerPieRect1, drawInnerStartAngle, degree);

                                //开始画下一个数据区的饼图
                                drawInnerStartAngle += degree;
                                //计算饼状图的数据说明文字的位置
                                int x = (int)(innerPieRect1.X + innerPieRect1.Width / 2 + System.Math.Cos(DegreeToAngle(degree / 2 - drawInnerStartAngle)) * innerPieRect1.Width / 4);
                                // drawInnerStartAngle already includes this slice, so degree / 2 -
                                // drawInnerStartAngle is the negated mid-angle. Cos and the minus
                                // before sin turn it back into the mid-angle, measured clockwise
                                // as FillPie measures, at a quarter of innerPieRect1's width from
                                // the centre. Example: a first slice of 90 degrees puts the label
                                // at 45 degrees, below and to the right of the centre.
                                int y = (int)(innerPieRect1.Y + innerPieRect1.Height / 2 - System.Math.Sin(DegreeToAngle(degree / 2 - drawInnerStartAngle)) * innerPieRect1.Height / 4);
                                //绘制文字的相关数据
                                DrawInnerPieIntro(graph, dataList[i].Name, new Point(x, y));

                                // colorIndex is read after its increment, so the first legend row
                                // sits at uniHeight + PiePad. Example: rect height 400 and 4
                                // counted items give uniHeight (400 - 80) / 4 = 80, and rows at y
                                // 120, 200, 280 and 360.
                                graph.FillRectangle(BrushForPie, new Rectangle(introRect.X + 10, uniHeight * colorIndex + PiePad, 10, 10));
                                graph.DrawString(dataList[i].Name, font, stringBrush, new Point(introRect.X + 22, uniHeight * colorIndex + PiePad));
                            }

                            // All coordinates above are relative to the bitmap; only this copy
                            // places the chart at rect's position.
                            graphic.DrawImage(bitmap, new Point(rect.X,rect.Y));
                            graph.Dispose();
                            bitmap.Dispose();
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 计算数值不为０的图形的个数
        /// </summary>
        /// <param name="dataList"></param>
        /// <returns>图形的个数</returns>
        private int CalculateDataCount(List<DataVO> dataList)
        {
            // Counts one for each non-zero item. For an item with sub-items, it also counts one
            // per sub-item whenever the item's own value is non-zero, whatever the sub-item values
            // are. Example: A = 5 with 2 sub-items and B = 0 with 3 sub-items give 1 + 2 = 3.
            int count = 0;
            foreach (DataVO data in dataList)
            {
                if (data.value != 0)
                {
                    count++;
                }
                //绘制饼图的子项(具体指饼图外环上的第二个环中的每项的值)
                if (data.subData != null)
                {
                    for (int j = 0; j < data.subData.Count; ++j)
                    {
                        if (data.value != 0)
                        {
                            count++;
                        }
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// 绘制饼状图的外环
        /// </summary>
        /// <param name="graphic">绘图对象</param>
        /// <param name="pieRect">饼图的矩形区域</param>
        /// <param name="startAngle">弧度起始角</param>
        /// <param name="degree">该数据子项需要绘图的弧度角，饼状图一整圆弧是360度角</param>
        /// <param name="dataList">饼状图外环上的第二环中的数据集（字段X 表示 项名字，字段数组subData 表示饼状图外环上的第三环数据）</param>
        private void DrawOuterPie(Graphics graphic, Rectangle pieRect, float startAngle, float degree, List<DataVO> dataList)
        {
            // An item without sub-items draws nothing in the outer ring and takes no colours, so
            // that band of its sector stays transparent.
            if (dataList == null)
            {
                return;
            }
            double sigma = 0;
            float startA = startAngle;

            Brush brush;
            for (int i = 0; i < dataList.Count; i++)
            {
                // sigma is the signed sum of sub-values. The sub-slices split the parent's angle
                // in proportion to it; when it is 0, the last sub-slice takes the whole angle.
                sigma += dataList[i].value;
            }
            float outerDegree;
            // endAngle is where the parent slice ends; the last sub-slice is stretched to it, so
            // the sub-slices cover exactly the parent's angle.
            float endAngle = degree + startA;
            for (int i = 0; i < dataList.Count; i++)
            {
                //采用系统颜色画刷
                brush = new SolidBrush(drawPieColors[colorIndex++]);
                //计算弧度
                outerDegree = sigma == 0 ? 0 : (int)(dataList[i].value / sigma * degree);
                //设置最后一路数据的弧度区域，原因是精度误差可能导致小于或大于 原有区域，引起误差
                if (i == dataList.Count - 1)
                {
                    // Example: a 120-degree parent with sub-values 1 and 3 gives sigma 4, a first
                    // sub-slice of (int)(1 / 4 * 120) = 30 degrees and a last one of 120 - 30 =
                    // 90.
                    outerDegree = endAngle - startA;
                }
                // Each sub-slice is filled over the full pie rectangle; its inner part is covered
                // later by the parent's inner sectors, which the main loop draws after this call
                // returns.
                graphic.FillPie(brush, pieRect, startA, outerDegree);
                //开始下一个弧度绘图位置
                startA += outerDegree;

                //计算文本的位置，在扇形区域的中心位置

                int x = (int)(pieRect.X + pieRect.Width / 2 + System.Math.Cos(DegreeToAngle(outerDegree / 2 - startA)) * pieRect.Width / 2);
                // As for the inner labels, outerDegree / 2 - startA is the negated mid-angle of
                // this sub-slice, used here at the full radius, so the anchor lies on the pie's
                // outer edge.
                int y = (int)(pieRect.Y + pieRect.Height / 2 - System.Math.Sin(DegreeToAngle(outerDegree / 2 - startA)) * pieRect.Height / 2);
                //画文字，文字的方向对应该扇形的中间弧度的方向
                DrawPieIntro(graphic, dataList[i].Name, new Point(x, y), outerDegree / 2 - startA);

                //绘制图例
                graphic.FillRectangle(brush, new Rectangle(introRect.X + 10, uniHeight * colorIndex + PiePad, 10, 10));
                // Legend rows use the same index scheme as the main loop, so items and sub-items
                // are listed in the order their colours were taken.
                graphic.DrawString(dataList[i].Name, font, stringBrush, new Point(introRect.X + 22, uniHeight * colorIndex + PiePad));
            }
        }

        /// <summary>
        /// 绘制饼图上的一片扇形区域的描述
        /// </summary>
        /// <param name="graphic">绘图对象</param>
        /// <param name="percent">占比信息</param>
        /// <param name="point">文字的坐标</param>
        /// <param name="degree">文字信息的展示方向</param>
        private void DrawPieIntro(Graphics graphic, string percent, Point point, float degree)
        {
            // These labels use a fresh ForeColor brush and pen rather than stringBrush.
            Brush fontBrush = new SolidBrush(ForeColor);
            Pen pen = new Pen(fontBrush);
            // The caller passes the negated mid-angle, so negating it again gives the clockwise
            // direction from the centre: 0 points right and 90 points down on screen.
            degree = -degree;


            //计算宽度
            int width = (int)graphic.MeasureString(percent, font).Width + 1;
            //查看水平的三种方向
            if ((degree >= 0 && degree < 45) || (degree >= 315 && degree < 360))
            {
                // Each direction draws a 15-pixel leader from the anchor and places the text at
                // its end: right for 0 to 45 and 315 to 360 degrees, down for 45 to 135, left for
                // 135 to 225, and up for 225 to 315. Angles outside 0 to 360 match no branch and
                // draw nothing.
                graphic.DrawLine(pen, point, new Point(point.X + 15, point.Y));
                Rectangle rect = new Rectangle(point.X + 15, point.Y, width, 20);
                graphic.DrawString(percent, font, fontBrush, rect.Location);
            }//查看垂直方向向下
            else if (degree >= 45 && degree < 135)
            {
                graphic.DrawLine(pen, point, new Point(point.X, point.Y + 15));
                // Shifting left by half the measured width centres the text under the leader.
                Rectangle rect = new Rectangle(point.X - width / 2, point.Y + 15, width, 20);

                graphic.DrawString(percent, font, fontBrush, rect.Location);
            }//查看水平方向向左
            else if (degree >= 135 && degree < 225)
            {
                graphic.DrawLine(pen, point, new Point(point.X - 15, point.Y));
                // The text is placed left of the leader by its full width, and 10 pixels up so
                // that it is centred on the line within its 20-pixel box.
                Rectangle rect = new Rectangle(point.X - 15 - width, point.Y - 10, width, 20);
                graphic.DrawString(percent, font, fontBrush, rect.Location);
            }//查看垂直方向向上
            else if (degree >= 225 && degree < 315)
            {
                graphic.DrawLine(pen, point, new Point(point.X, point.Y - 15));
                // The 20-pixel text box starts 25 pixels above the anchor, which is 10 pixels
                // beyond the end of the leader.
                Rectangle rect = new Rectangle(point.X - width / 2, point.Y - 25, width, 20);
                graphic.DrawString(percent, font, fontBrush, rect.Location);
            }
        }

        /// <summary>
        /// 绘制饼图的内环的数据
        /// </summary>
        /// <param name="graphic">绘图的graphics对象</param>
        /// <param name="content">文字信息内容</param>
        /// <param name="point">文字的绘制坐标</param>
        private void DrawInnerPieIntro(Graphics graphic, string content, Point point)
        {
            // Centres the text horizontally on the point, with its top edge at the point's y.
            SizeF sizef = graphic.MeasureString(content, font);
            graphic.DrawString(content, font, stringBrush, new Point(point.X - (int)sizef.Width / 2, point.Y));
        }
        
        /// <summary>
        /// 自动设置边际距
        /// </summary>
        /// <param name="graphic"></param>
        /// <param name="dataListCol"></param>
        private void SetPadding(Graphics graphic, Dictionary<string, List<DataVO>> dataListCol)
        {
            //从所有数据中查找最大的数据宽度
            int valueMax = 0, keyMax = 0;
            // Widths are measured with this fixed font, not with the font field used for drawing.
            Font f = new Font("宋体", 10f);
            foreach (List<DataVO> dataList in dataListCol.Values)
            {
                foreach (DataVO vo in dataList)
                {
                    //计算数值的宽度
                    SizeF size = graphic.MeasureString(vo.value.ToString(), f);
                    int width = (int)size.Width;
                    //计算key的宽度
                    int k = (int)graphic.MeasureString(vo.X.ToString(), f).Width;
                    // After both loops, valueMax and keyMax hold the widest value text and the
                    // widest X text across every list.
                    valueMax = width > valueMax ? width : valueMax;
                    keyMax = k > keyMax ? k : keyMax;
                }
            }

            // Short keys get a fixed 30-pixel bottom margin, while longer ones reserve their width
            // plus 10. Example: valueMax 35 and keyMax 50 give Left 45, Bottom 60, Right 10 and
            // Top 10.
            if (keyMax < 20)
            {
                padding.Left = valueMax + 5;
                padding.Bottom = 30;
                padding.Right = 10;
                padding.Top = 10;
            }
            else
            {
                padding.Left = valueMax + 10;
                padding.Bottom = keyMax + 10;
                padding.Right = 10;
                padding.Top = 10;
            }
        }

        /// <summary>
        /// 设置双缓存以达到无闪烁绘图
        /// </summary>
        /// <param name="graphic"></param>
        /// <param name="bitmap"></param>
        /// <param name="rect"></param>
        /// <returns></returns>
        private Graphics SetDoubleBuffer(Graphics graphic, Bitmap bitmap, Rectangle rect)
        {
            // The returned Graphics draws into the bitmap; DrawPieChart disposes it along with the
            // bitmap.
            Graphics graph = Graphics.FromImage(bitmap);
            graph.SmoothingMode = graphic.SmoothingMode;
            graph.CompositingQuality = graphic.CompositingQuality;
            return graph;
        }

        /// <summary>
        /// 角度转弧度
        /// </summary>
        /// <param name="degree"></param>
        /// <returns></returns>
        private double DegreeToAngle(double degree)
        {
            // Converts degrees to radians for Math.Cos and Math.Sin, so 90 gives about 1.5708.
            return (degree / (180) * (PI));
        }
    }
}
