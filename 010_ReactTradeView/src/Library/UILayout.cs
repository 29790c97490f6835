/*
 * Positions a target control against a base control by rewriting the target's Location from the
 * base's Location and Size. Overloads without distance change one axis and keep the target's other
 * coordinate. Overloads with distance also place the target past the base's right or bottom edge,
 * offset by distance. Nothing is stored, and Location is relative to the parent, so both controls
 * need the same container.
 */
using System.Windows.Forms;
using System.Drawing;


namespace ReactTradeView.Library
{
    public class UILayout
    {
        //居中对齐
        public static void CenterAlign(Control baseCtr, Control desCtr)
        {
            int x = desCtr.Location.X;
            // Example: base Y=100, Height=40 and target Height=20 give 100+20-10=110, lining up
            // the centers; each half is truncated on its own.
            int y = baseCtr.Location.Y + baseCtr.Height / 2 - desCtr.Height / 2;
            desCtr.Location = new Point(x, y);
        }

        //居中对齐-带间距
        //distance 水平距离
        public static void CenterAlign(Control baseCtr, Control desCtr, int distance)
        {
            // Example: base X=10, Width=50 and distance 8 put the target at X=68.
            int x = baseCtr.Location.X + baseCtr.Width + distance;
            int y = baseCtr.Location.Y + baseCtr.Height / 2 - desCtr.Height / 2;
            desCtr.Location = new Point(x, y);
        }

        //垂直居中
        //横坐标为被调用控件的横坐标+其宽度的1/2
        public static void VCenterAlign(Control baseCtr, Control desCtr)
        {
            // Lines up horizontal centers: base X=0, Width=100 and target Width=40 give X=30.
            int x = baseCtr.Location.X + baseCtr.Width / 2 - desCtr.Width / 2;
            int y = desCtr.Location.Y;
            desCtr.Location = new Point(x, y);
        }

        //垂直居中
        //横坐标为被调用控件的横坐标+其宽度的1/2
        public static void VCenterAlign(Control baseCtr, Control desCtr, int distance)
        {
            int x = baseCtr.Location.X + baseCtr.Width / 2 - desCtr.Width / 2;
            // The target's top goes to the base's bottom plus distance; a negative distance moves
            // it up over the base.
            int y = baseCtr.Location.Y + baseCtr.Height + distance;
            desCtr.Location = new Point(x, y);
        }

        //des在base右对齐
        public static void RightAlign(Control baseCtr, Control desCtr)
        {
            // Lines up right edges: base X=10, Width=100 and target Width=30 give X=80.
            int x = baseCtr.Location.X + baseCtr.Width - desCtr.Width;
            int y = desCtr.Location.Y;
            desCtr.Location = new Point(x, y);
        }

        //des在base右对齐
        //距离：距离物体下方是正值，上方为负值
        public static void RightAlign(Control baseCtr, Control desCtr, int distance)
        {
            int x = baseCtr.Location.X + baseCtr.Width - desCtr.Width;
            int y = baseCtr.Location.Y + baseCtr.Height + distance;
            desCtr.Location = new Point(x, y);
        }

        //des在base左对齐
        public static void LeftAlign(Control baseCtr, Control desCtr)
        {
            int x = baseCtr.Location.X;
            int y = desCtr.Location.Y;
            desCtr.Location = new Point(x, y);
        }

        //des在base左对齐
        //距离：距离物体下方是正值，上方为负值
        public static void LeftAlign(Control baseCtr, Control desCtr, int distance)
        {
            int x = baseCtr.Location.X;
            int y = baseCtr.Location.Y + baseCtr.Height + distance;
            desCtr.Location = new Point(x, y);
        }



        //base和src的水平距离  控件距离右边是正值，与左边距离是负值
        public static void HerizonDistance(Control baseCtr, Control desCtr, int distance)
        {
            // A negative distance moves the target's left edge inside the base.
            int x = baseCtr.Location.X + baseCtr.Width + distance;
            int y = desCtr.Location.Y;
            desCtr.Location = new Point(x, y);
        }

        //base和src的垂直距离 控件距离下方是正值，与上方距离是负值
        public static void VerticalDistance(Control baseCtr, Control desCtr, int distance)
        {
            int x = desCtr.Location.X;
            int y = baseCtr.Location.Y + baseCtr.Height + distance;
            desCtr.Location = new Point(x, y);
        }
    }
}
