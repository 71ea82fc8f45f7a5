/*
 * Reads and rewrites the menu captions and tip strings in an XML file whose root is Function with
 * a Menu child, keeping them in StructIntelDiagMenu. getTitleName fills a new struct from the
 * named children of Menu, and from each child of its Tips elements keyed by the key attribute.
 * setTitleName loads the same file, overwrites the Summary, WizardMode, LearningMode and
 * PhomenMode texts and every tip with the caller's values, and saves it to the same path. Both
 * accept a file that DiagXMLDecrypt can decrypt or a plain XML file, and both return 0 on success
 * and -1 on any exception.
 */
using DiagEncrypt;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace IntellegentDiagnosis
{
    /// <summary>
    /// Plain holder for the menu texts; every field starts null, so a struct from a failed read can
    /// hold only some values.
    /// </summary>
    public class StructIntelDiagMenu
    {
        #region 变量定义
        private string summaryTitleName = null;
        private string wizardModeTitleName = null;
        private string learningModeTitleName = null;
        private string phonomenModeTitleName = null;
        private string eCUItemNumText = null;
        private string eCUDiagPositionText = null;
        private string engNumText = null;
        private string queryButton = null;

        /// <summary>
        /// Tip text by the key attribute of each Tips child; null until a dictionary is assigned.
        /// </summary>
        private Dictionary<string, string> tips = null;
        #endregion

        #region 构造函数
        #endregion

        #region 属性
        public string SummaryTitleName
        {
            get
            {
                return summaryTitleName;
            }

            set
            {
                summaryTitleName = value;
            }
        }

        public string WizardModeTitleName
        {
            get
            {
                return wizardModeTitleName;
            }

            set
            {
                wizardModeTitleName = value;
            }
        }

        public string LearningModeTitleName
        {
            get
            {
                return learningModeTitleName;
            }

            set
            {
                learningModeTitleName = value;
            }
        }

        public string PhonomenModeTitleName
        {
            get
            {
                return phonomenModeTitleName;
            }

            set
            {
                phonomenModeTitleName = value;
            }
        }

        public string ECUItemNumText
        {
            get
            {
                return eCUItemNumText;
            }

            set
            {
                eCUItemNumText = value;
            }
        }

        public string ECUDiagPositionText
        {
            get
            {
                return eCUDiagPositionText;
            }

            set
            {
                eCUDiagPositionText = value;
            }
        }

        public string EngNumText
        {
            get
            {
                return engNumText;
            }

            set
            {
                engNumText = value;
            }
        }

        public string QueryButton
        {
            get
            {
                return queryButton;
            }

            set
            {
                queryButton = value;
            }
        }

        public Dictionary<string, string> Tips
        {
            get
            {
                return tips;
            }

            set
            {
                tips = value;
            }
        }
        #endregion
    }
    public class XMLParseIntelDiagMenu
    {
        /// <summary>
        /// 读取智能诊断菜单xml文件
        /// </summary>
        /// <param name="path">文件XML路径</param>
        /// <param name="TileName">智能诊断菜单结构体（out）</param>
        /// <returns></returns>
        public static int getTitleName(string path, out StructIntelDiagMenu TileName)
        {
            // Created before the try so the caller always gets an object; on -1 it holds only the
            // fields read before the failure.
            TileName = new StructIntelDiagMenu();
            try
            {
                //查看是否为加密后的Xml文件，采用不同的读取方式
                XDocument doc = new XDocument();
                // When XMLDecrypt returns false, the same path is loaded as plain XML instead.
                if (DiagXMLDecrypt.XMLDecrypt(path, ref doc) == false)
                    doc = XDocument.Load(path);

                XElement element;
                // A missing Function or Menu element gives null here, the next access throws, and
                // the method returns -1.
                element = doc.Element("Function").Element("Menu");

                TileName.SummaryTitleName = element.Element("Summary").Value;
                TileName.WizardModeTitleName = element.Element("WizardMode").Value;
                TileName.LearningModeTitleName = element.Element("LearningMode").Value;
                // The XML element is PhomenMode while the property is PhonomenModeTitleName.
                TileName.PhonomenModeTitleName = element.Element("PhomenMode").Value;
                TileName.ECUItemNumText = element.Element("ECUItemNumText").Value;
                TileName.ECUDiagPositionText = element.Element("ECUDiagPositionText").Value;
                TileName.EngNumText = element.Element("EngNumText").Value;
                TileName.QueryButton = element.Element("QueryButton").Value;

                //读取提示信息
                IEnumerable<XElement> tips = element.Elements("Tips").Elements().Select(item => item);
                // Elements("Tips").Elements() takes the children of every Tips element under Menu,
                // so several Tips blocks merge into one dictionary.
                TileName.Tips = new Dictionary<string, string>();

                foreach (XElement item in tips)
                {
                    // Add throws on a repeated key, and a child without a key attribute throws
                    // here too; either case returns -1 and keeps the tips read so far.
                    TileName.Tips.Add(item.Attribute("key").Value.ToString(), item.Value);
                }
                return 0;
            }
            catch (Exception ex)
            {
                return -1;
            }
        }
        /// <summary>
        /// 修改TitleName.xml
        /// </summary>
        /// <param name="path">TileName.xml的路径</param>
        /// <param name="TileNames">修改后的字符串</param>
        /// <returns></returns>
        public static int setTitleName(string path, StructIntelDiagMenu TileNames)
        {
            StructIntelDiagMenu TileName = new StructIntelDiagMenu();
            try
            {
                //查看是否为加密后的Xml文件，采用不同的读取方式
                XDocument doc = new XDocument();
                // bok is kept because it later decides whether the edited document is encrypted
                // again before saving.
                bool bok = DiagXMLDecrypt.XMLDecrypt(path, ref doc);
                if (bok == false)
                    doc = XDocument.Load(path);

                XElement element;
                element = doc.Element("Function").Element("Menu");

                TileName.SummaryTitleName = element.Element("Summary").Value;
                // Only these four captions and the tips are written; the other Menu children keep
                // the values already in the file.
                element.Element("Summary").Value = TileNames.SummaryTitleName;

                TileName.WizardModeTitleName = element.Element("WizardMode").Value;
                element.Element("WizardMode").Value = TileNames.WizardModeTitleName;

                TileName.LearningModeTitleName = element.Element("LearningMode").Value;
                element.Element("LearningMode").Value = TileNames.LearningModeTitleName;

                TileName.PhonomenModeTitleName = element.Element("PhomenMode").Value;
                element.Element("PhomenMode").Value = TileNames.PhonomenModeTitleName;

                //读取提示信息
                IEnumerable<XElement> tips = element.Elements("Tips").Elements().Select(item => item);
                TileName.Tips = new Dictionary<string, string>();

                foreach (XElement item in tips)
                {
                    TileName.Tips.Add(item.Attribute("key").Value.ToString(), item.Value);
                    // Each tip in the file takes the caller's value for the same key; a key
                    // missing from TileNames.Tips, or a null Tips, throws and ends in -1.
                    item.Value = TileNames.Tips[item.Attribute("key").Value];
                }

                // A file that was read through XMLDecrypt is encrypted again before it is saved.
                if (bok && !DiagXMLDecrypt.XMLEncrypt(doc, ref doc))
                {
                    return -1;
                }
                // Saving is the last step, so an exception at any earlier step leaves the file on
                // disk as it was.
                doc.Save(path);
                return 0;
            }
            catch (Exception ex)
            {
                // A failed re-encryption also returns -1, so the caller cannot tell the two
                // failures apart.
                return -1;
            }
        }
    }
}
