/*
 * Names four value kinds for EXBarType, with no explicit values: Double, Date, Time and Int.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Drawing.Drawing2D;

namespace OwnDrawControl.Zenvovel.ReportControl.MyPolylineChart
{
    public enum EXBarType
    {
        Double,
        Date,
        Time,
        Int
    }
}
