// Stand-in for the IPAddressControlLib library's IP address box, which is not served by any
// registry: a plain TextBox with the two extra properties that FMain's Designer sets.
using System.Windows.Forms;

namespace IPAddressControlLib
{
    public class IPAddressControl : TextBox
    {
        public bool AllowInternalTab { get; set; }
        public bool AutoHeight { get; set; }
    }
}
