/*
 * Reads an instruction XML file into a UILIntroductions object. The path given to the constructor
 * is loaded again on every call to getUILIntroductions. The name attribute of Instructions
 * elements becomes the collection name, and each Instruction element becomes one UILIntroduction
 * in document order. Any failure is logged under the UIL tag and rethrown.
 */
using DiagSmartLog.TestLog4Net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace UILViewSupport.UILIntroductions
{
    public class UILIntroductionSupport
    {
        /// <summary>
        /// Stored unchecked; a bad path only surfaces when getUILIntroductions loads it.
        /// </summary>
        private string Path;
       
        public UILIntroductionSupport(string Path)
        {
            this.Path = Path;
           
        }
        /// <summary>
        /// 解析指导书xml
        /// </summary>
        /// <returns></returns>
        public UILIntroductions getUILIntroductions()
        { 
            UILIntroductions uILIntroductions = new UILIntroductions();

            try
            {
                XDocument UILIntroductionsDoc = XDocument.Load(Path);
                var Instructions = from t in UILIntroductionsDoc.Descendants("Instructions")
                                   select new
                                   {
                                       name = t.Attribute("name").Value.ToString()
                                   };

                // Each match overwrites the name, so with several Instructions elements the last
                // one wins and with none the name stays null. A missing name attribute throws.
                foreach (var IL in Instructions)
                {
                    uILIntroductions.UILIntroductionsName = IL.name;
                }
                 
                // Descendants matches the exact name, so Instructions elements are not picked up
                // here. The query is deferred: a missing button, Document or required attribute
                // throws only when the loop below enumerates it, which is still inside the try.
                var UILIs = from t in UILIntroductionsDoc.Descendants("Instruction")
                            select new
                            {
                                key = t.Attribute("key").Value.ToString(),
                                buttonName = t.Element("button").Value.ToString(),
                                buttonSrc = t.Element("button").Attribute("src").Value.ToString(),
                                documentType = t.Element("Document").Attribute("type").Value.ToString(),
                                documentPath = t.Element("Document").Attribute("path").Value.ToString(),

                                images = from i in t.Descendants("image") select new { imagePath = i.Attribute("path").Value.ToString() }
                            };

         
                
                // Created before the loop, so a file without Instruction elements gives an empty
                // list, not null.
                uILIntroductions.UILIntroductionList = new List<UILIntroduction>();
                foreach (var UILI in UILIs)
                {
                    UILIntroduction uILIntroduction = new UILIntroduction();
                    uILIntroduction.IntroductionKey = UILI.key;
                    uILIntroduction.ButtonName = UILI.buttonName;
                    uILIntroduction.ButtonSrc = UILI.buttonSrc;
                    uILIntroduction.DocumentType = UILI.documentType;
                    uILIntroduction.DocumentPath = UILI.documentPath;
                    uILIntroduction.ImagesPaths = new List<string>();

                    foreach (var image in UILI.images)
                    {
                        uILIntroduction.ImagesPaths.Add(image.imagePath);
                    }
                    uILIntroductions.UILIntroductionList.Add(uILIntroduction);
                }
            }
            catch (Exception ex)
            {
                // The partly built uILIntroductions is dropped, so callers get only the exception.
                DiagSmartLogger.WriteLog("UIL", typeof(UILIntroductionSupport), ex);
                throw ex;
            }
            return uILIntroductions;
        }
    }
}
