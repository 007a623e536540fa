// Stand-in for AjaxControlToolkit: its FilteredTextBoxExtender alone.
using System;
using System.Web.UI;

namespace AjaxControlToolkit
{
    [Flags]
    public enum FilterTypes { Custom = 1, Numbers = 2, UppercaseLetters = 4, LowercaseLetters = 8 }

    public class FilteredTextBoxExtender : Control
    {
        public string TargetControlID { get; set; }
        public FilterTypes FilterType { get; set; }
        public string ValidChars { get; set; }

        /// <summary>
        /// Strips characters outside the flagged sets on input; unlike the toolkit, no InvalidChars
        /// filter mode exists.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            string chars = "";
            string[] allowed = { ValidChars, "0-9", "A-Z", "a-z" };
            for (int i = 0; i < allowed.Length; i++)
                if (((int)FilterType & 1 << i) != 0)
                    chars += allowed[i];
            Page.ClientScript.RegisterStartupScript(GetType(), ClientID, "document.getElementById('" + NamingContainer.FindControl(TargetControlID).ClientID
                + "').oninput = function () { this.value = this.value.replace(/[^" + chars + "]/g, ''); };", true);
        }
    }
}
