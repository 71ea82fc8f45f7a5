/*
 * Holds one parsed instruction entry as plain settable data.
 * UILIntroductionSupport.getUILIntroductions creates one per Instruction element, copying its key
 * attribute, button text and src, Document type and path, and each image path.
 */
using System.Collections.Generic;

namespace UILViewSupport.UILIntroductions
{
    public class UILIntroduction
    {
        private string introductionKey;
        private string buttonName;
        private string buttonSrc;
        private string documentType;
        private string documentPath;
        /// <summary>
        /// Filled in document order from the path attribute of each image element at any depth
        /// under the entry; an entry built by getUILIntroductions with no images gets an empty
        /// list, not null.
        /// </summary>
        private List<string> imagesPaths;

        public string IntroductionKey
        {
            get { return introductionKey; }
            set { introductionKey = value; }
        }

        public string ButtonName
        {
            get { return buttonName; }
            set { buttonName = value; }
        }

        public string ButtonSrc
        {
            get { return buttonSrc; }
            set { buttonSrc = value; }
        }

        public string DocumentType
        {
            get { return documentType; }
            set { documentType = value; }
        }

        public string DocumentPath
        {
            get { return documentPath; }
            set { documentPath = value; }
        }

        public List<string> ImagesPaths
        {
            get { return imagesPaths; }
            set { imagesPaths = value; }
        }
    }
}
