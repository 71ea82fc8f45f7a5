/*
 * Common display attributes of a diagnostic configuration item, all held as strings with get/set:
 * location, name, frames, size, color, icon, id, sub-function, type and demo-mode flag. Size,
 * location and color are raw text, so any parsing into numbers or colors is left to the code that
 * reads them.
 */
using System;
using System.Windows;
using VelmeFen.Redevelopment.BusinessLayer;

namespace UILViewSupport.UILDiagSetting
{
    public class UILDiagConfig_General
    {
        private String location;

        public String Location
        {
            get { return location; }
            set { location = value; }
        }

        private String name;

        public String Name
        {
            get { return name; }
            set { name = value; }
        }

        private String frames;

        public String Frames
        {
            get { return frames; }
            set { frames = value; }
        }

        private String size;

        public String Size
        {
            get { return size; }
            set { size = value; }
        }

        private String color;

        public String Color
        {
            get { return color; }
            set { color = value; }
        }

        private String icon;

        public String Icon
        {
            get { return icon; }
            set { icon = value; }
        }

        private String id;

        public String Id
        {
            get { return id; }
            set { id = value; }
        }

        private String subFunc;

        public String SubFunc
        {
            get { return subFunc; }
            set { subFunc = value; }
        }

        private String type;

        public String Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// A string rather than a bool. UILDiagConfig_Controller declares its own DemoModeEnable,
        /// which hides this one for controller-typed references.
        /// </summary>
        private String demoModeEnable;

        public String DemoModeEnable
        {
            get { return demoModeEnable; }
            set { demoModeEnable = value; }
        }
    }
}
