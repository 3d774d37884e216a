using System;
using System.ComponentModel;

namespace IxriLin.GUI
{
    /// <summary>
    /// Namespace prefixes of the forms created by name; the description is the prefix.
    /// </summary>
    public enum enuUIAssembly
    {
        [Description("IxriLin.GUI.Dialogs.")]
        AsIxriLin
    }

    /// <summary>
    /// Forms created by name; the description is the class that shows them. The review dialog is
    /// the modal form, which shows the page chosen by ModalPageToLaunch.
    /// </summary>
    public enum enuUIType
    {
        [Description("BaseModalForm")]
        frmPageInstallFinalReviewModal
    }

    public static class EnumDescription
    {
        /// <summary>
        /// The text of the member's Description attribute.
        /// </summary>
        public static string ToDescriptionString(this Enum value)
        {
            DescriptionAttribute[] attributes = (DescriptionAttribute[])value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
            return attributes[0].Description;
        }
    }
}
