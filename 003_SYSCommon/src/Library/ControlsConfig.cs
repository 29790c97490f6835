/*
 * Loads an XML layout file into a two-level lookup: UserControl name, then child control name,
 * mapped to that control's rectangle. Each UserControl element under the Controls root adds one
 * inner dictionary. Its child elements supply X, Y, Width and Height attributes, which go through
 * ControlLayout.ResizeLayout unless the UserControl sets IsResize to false. Scaling therefore
 * depends on ControlLayout.InitScaleValue having run before this call; otherwise the rectangles
 * keep their file values.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Collections.Generic;

namespace SYSCommon.Library
{
    public class ControlsConfig
    {
        /// <summary>
        /// 获取控件坐标集
        /// </summary>
        public static Dictionary<string, Dictionary<string, Rectangle>> GetControlInfo(string path)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                // If the document root is not named Controls, SelectSingleNode returns null and
                // this line throws. Non-element children such as comments are skipped below.
                XmlNodeList nl = doc.SelectSingleNode("Controls").ChildNodes;
                Dictionary<string, Dictionary<string, Rectangle>> controlDic = new Dictionary<string, Dictionary<string, Rectangle>>();
                foreach (XmlNode mode in nl)
                {
                    if (mode.NodeType == XmlNodeType.Element)
                    {

                        // The name comparison ignores case, so "userControl" also matches.
                        // Elements with any other name are ignored.
                        if (string.Compare(mode.Name, "UserControl", true) == 0)
                        {
                            XmlElement modeElement = (XmlElement)mode;

                            //窗体的布局属性
                            bool isResize = true;
                            // IsResize defaults to true when the attribute is absent.
                            if (modeElement.Attributes["IsResize"] != null)
                            {
                                isResize = UtilCommon.ConvertType.StrToBool(modeElement.Attributes["IsResize"].Value, true);
                            }

                            Dictionary<string, Rectangle> controlpositions = new Dictionary<string, Rectangle>();
                            XmlNodeList controlNodeList = modeElement.ChildNodes;
                            foreach (XmlNode subNode in controlNodeList)
                            {
                                if (subNode.NodeType == XmlNodeType.Element)
                                {
                                    XmlElement controlElement = (XmlElement)subNode;

                                    // When a control name repeats inside one UserControl, the
                                    // first rectangle is kept and later ones are skipped without
                                    // error.
                                    if (!controlpositions.ContainsKey(controlElement.GetAttribute("name")))
                                    {
                                        // GetAttribute returns an empty string for a missing
                                        // attribute, so a missing or non-integer coordinate makes
                                        // int.Parse throw and aborts the whole load.
                                        Rectangle rectControlPosition = new Rectangle(
                                                                int.Parse(controlElement.GetAttribute("X")),
                                                                int.Parse(controlElement.GetAttribute("Y")),
                                                                 int.Parse(controlElement.GetAttribute("Width")),
                                                                 int.Parse(controlElement.GetAttribute("Height")));

                                        // Example: X="100" Y="50" Width="80" Height="30" on a
                                        // 1280×1020 screen becomes (67, 50, 53, 30), since only
                                        // the horizontal ratio differs from 1.
                                        if (isResize)
                                        {
                                            rectControlPosition = ControlLayout.ResizeLayout(rectControlPosition);
                                        }

                                        controlpositions.Add(controlElement.Attributes["name"].Value, rectControlPosition);
                                    }
                                }
                            }

                            // Dictionary.Add throws if two UserControl elements share a name,
                            // which ends the load.
                            controlDic.Add(modeElement.GetAttribute("name"), controlpositions);

                        }
                    }
                }
                return controlDic;
            }
            catch (Exception e)
            {
                // Any failure from loading, parsing or duplicate names reaches the caller, and no
                // partial dictionary is returned.
                throw e;
            }
        }
    }
}
