// Stand-in for AjaxControlToolkit's CalendarExtender: renders a date picker beside the target
// text box and writes the picked date into that box in the given Format (dd, MM and yyyy).
using System.Web;
using System.Web.UI;

namespace AjaxControlToolkit
{
    public class CalendarExtender : Control
    {
        public string TargetControlID { get; set; }

        public string Format { get; set; } = "dd-MM-yyyy";

        protected override void Render(HtmlTextWriter writer)
        {
            Control target = NamingContainer.FindControl(TargetControlID);
            string script = "var d=this.value.split('-');if(d.length==3){document.getElementById('"
                + target.ClientID + "').value='" + HttpUtility.JavaScriptStringEncode(Format)
                + "'.replace('yyyy',d[0]).replace('MM',d[1]).replace('dd',d[2]);}";
            writer.Write("<input type=\"date\" onchange=\"" + HttpUtility.HtmlAttributeEncode(script) + "\" />");
        }
    }
}
