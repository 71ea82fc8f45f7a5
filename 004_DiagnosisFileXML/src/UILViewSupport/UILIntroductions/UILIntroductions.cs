/*
 * Result of UILIntroductionSupport.getUILIntroductions: the name from the last Instructions
 * element and one UILIntroduction per Instruction element, in document order.
 */
using System.Collections.Generic;

namespace UILViewSupport.UILIntroductions
{
    public class UILIntroductions
    {
        private string uILIntroductionsName;
        private List<UILIntroduction> uILIntroductionList;

        public string UILIntroductionsName
        {
            get { return uILIntroductionsName; }
            set { uILIntroductionsName = value; }
        }

        public List<UILIntroduction> UILIntroductionList
        {
            get { return uILIntroductionList; }
            set { uILIntroductionList = value; }
        }
    }
}
