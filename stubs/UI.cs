// Stand-in for the framework's UI layer: localization settings, the form and button it derives from.
using System.Globalization;
using System.Windows.Forms;
using MicroFour.StrataFrame.Business;
using MicroFour.StrataFrame.Messaging;

namespace MicroFour.StrataFrame.Messaging
{
    public enum MessageKeyDataType
    {
        MessageCode
    }
}

namespace MicroFour.StrataFrame.UI
{
    public static class Localization
    {
        public static MessageKeyDataType MessageKeyType { get; set; }
        public static int MessageLocaleID { get; set; }

        /// <summary>
        /// Gives the locale id of the current UI culture.
        /// </summary>
        public static int GetActiveLanguage(string applicationKey, string dataSourceKey, bool useDatabase)
        {
            return CultureInfo.CurrentUICulture.LCID;
        }
    }
}

namespace MicroFour.StrataFrame.UI.Windows.Forms
{
    public class StandardForm : Form
    {
        public BusinessLayer PrimaryBusinessObject { get; set; }
    }

    public class Button : System.Windows.Forms.Button
    {
        public ContainerControl ParentContainer { get; set; }
    }
}
