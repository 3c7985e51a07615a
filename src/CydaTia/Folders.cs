/*
 * Exposes folder paths as strings read from ToolKit.WorkWithGuid on every access; tmp returns the
 * same roaming folder as user.
 */
using System.Windows.Forms;


namespace CydaTia
{
    static class Folders
    {
        internal static string app { get => ToolKit.WorkWithGuid.AllUsersDataFolder.ToString(); }
        internal static string user { get => ToolKit.WorkWithGuid.UserRoamingDataFolder.ToString(); }
        internal static string tmp { get => ToolKit.WorkWithGuid.UserRoamingDataFolder.ToString(); }
    }
}
