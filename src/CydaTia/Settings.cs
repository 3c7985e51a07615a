using System.Windows.Forms;
using System.Data.SQLite;

namespace CydaTia
{
    /// <summary>
    /// Has no fields or behaviour and is separate from CydaTia.Properties.Settings.
    /// </summary>
    internal class Settings
    {
        public Settings()
        {
        }
    }
}
