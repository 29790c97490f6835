/*
 * Tests three SYSCommon helpers that depend on screen size or files: layout rectangles read from
 * XML and scaled to the primary screen, the error-code message table, and pixel-sized fonts.
 * Expected values are worked out from Screen.PrimaryScreen.Bounds against a 1920 by 1020 base.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using SYSCommon.Enum;
using SYSCommon.Library;
using Xunit;

namespace SYSCommonTests
{
    public class LibraryTests
    {
        [Fact]
        public void ControlsConfig_ReadsRectanglesScaledOnceInitScaleValueRan()
        {
            string path = Path.Combine(Path.GetTempPath(), "SYSCommonTests_layout.xml");
            File.WriteAllText(path, "<Controls><UserControl name=\"BillForm\"><Button name=\"btnQuery\" X=\"100\" Y=\"50\" Width=\"80\" Height=\"24\"/></UserControl>"
                + "<UserControl name=\"Fixed\" IsResize=\"false\"><Panel name=\"pnl\" X=\"100\" Y=\"50\" Width=\"80\" Height=\"24\"/></UserControl></Controls>");

            // Sets the scale factors; GetControlInfo has to run after this for its rectangles to
            // come back scaled.
            ControlLayout.InitScaleValue();
            Dictionary<string, Dictionary<string, Rectangle>> info = ControlsConfig.GetControlInfo(path);

            Rectangle screen = Screen.PrimaryScreen.Bounds;
            float sx = screen.Width / 1920f, sy = screen.Height / 1020f;
            // Rounds half up and keeps each value at least 1. On a 1280 by 680 screen both factors
            // are 2/3, so X 100 gives 67, Y 50 gives 33, Width 80 gives 53 and Height 24 gives 16.
            Rectangle expected = new Rectangle(Math.Max(1, (int)(100 * sx + 0.5)), Math.Max(1, (int)(50 * sy + 0.5)),
                Math.Max(1, (int)(80 * sx + 0.5)), Math.Max(1, (int)(24 * sy + 0.5)));
            Assert.Equal(expected, info["BillForm"]["btnQuery"]);
            // A UserControl marked IsResize="false" keeps its rectangles exactly as written.
            Assert.Equal(new Rectangle(100, 50, 80, 24), info["Fixed"]["pnl"]);
        }

        [Fact]
        public void SysErrorCode_LoadsShippedFileAndMapsKnownAndUnknownCodes()
        {
            SysErrorCode.InitErrorCode();
            // Polls for up to 100 × 50 ms = 5 s while "-1" still maps to itself, which the test
            // takes to mean the table is not loaded yet.
            for (int i = 0; i < 100 && SysErrorCode.GetErrorMessageByErrorCode("-1") == "-1"; i++)
            {
                Thread.Sleep(50);
            }

            Assert.Equal("会话无效，请重新登录", SysErrorCode.GetErrorMessageByErrorCode("-1"));
            // A code missing from the file yields a general message with the code in brackets.
            Assert.Equal("系统繁忙，请稍后再试[-123]", SysErrorCode.GetErrorMessageByErrorCode("-123"));
        }

        [Fact]
        public void SysFont_GivesThePixelSizeOfEachSpelling()
        {
            float scale = Screen.PrimaryScreen.Bounds.Width / 1920f;
            foreach (EFontSize size in System.Enum.GetValues(typeof(EFontSize)))
            {
                Font font = SysFont.GetFont(size, FontStyle.Bold, null);
                // The size is the scaled enum value, rounded: on a 1280-wide screen an enum value
                // of 14 gives (int)(9.33 + 0.5) = 9 pixels.
                Assert.Equal((int)(scale * (int)size + 0.5), font.Size);
                Assert.Equal(GraphicsUnit.Pixel, font.Unit);
                Assert.True(font.Bold);
            }
            // The two spellings give the same size.
            Assert.Equal(SysFont.GetFont(EFontSize.FourTeen, null).Size, SysFont.GetFont(EFontSize.ESmall_FourTeen, null).Size);
        }
    }
}
