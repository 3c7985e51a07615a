/*
 * Shared helpers: data folders, INI reading and writing, conversion, background web requests,
 * combo box binding and a thin SQLite layer. The sqlite class keeps one database path. It opens a
 * new connection for each call or uses one the caller passes in. Its command builder binds
 * arguments by position to the @names found in the SQL, so args must follow the order in which the
 * names first appear. Execute writes failures to the console and returns false, while Scalar and
 * FillDT let exceptions through.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace ToolKit
{
    /// <summary>
    /// Data folders of the program, named after its assembly; each is created when read.
    /// </summary>
    public static class WorkWithGuid
    {
        public static string AllUsersDataFolder { get => folder(Environment.SpecialFolder.CommonApplicationData); }
        public static string UserRoamingDataFolder { get => folder(Environment.SpecialFolder.ApplicationData); }

        /// <summary>
        /// CreateDirectory does nothing when the folder already exists, so each read of a property
        /// can repeat it.
        /// </summary>
        static string folder(Environment.SpecialFolder root)
        {
            string path = Path.Combine(Environment.GetFolderPath(root), typeof(WorkWithGuid).Assembly.GetName().Name);
            Directory.CreateDirectory(path);
            return path;
        }
    }

    /// <summary>
    /// Plain INI file: [section] lines followed by key=value lines.
    /// </summary>
    public static class ini
    {
        public static string ReadValue(string section, string key, string path, string def)
        {
            // Section and key are compared case-sensitively after trimming, the first matching key
            // wins, and lines before any header are skipped. Example: with [CydaTia] followed by
            // trap_port = 1620, reading trap_port gives "1620".
            if (!File.Exists(path)) return def;
            string current = null;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                    current = line.Substring(1, line.Length - 2);
                else if (current == section && line.Contains("=") && line.Substring(0, line.IndexOf('=')).Trim() == key)
                    return line.Substring(line.IndexOf('=') + 1).Trim();
            }
            return def;
        }

        public static void WriteValue(string section, string key, string value, string path)
        {
            List<string> lines = File.Exists(path) ? File.ReadAllLines(path).ToList() : new List<string>();
            // Rewrites the whole file. A missing section is appended at the end together with the
            // key; in an existing section the key is replaced in place or added just before the
            // next header.
            int start = lines.FindIndex(l => l.Trim() == "[" + section + "]");
            if (start < 0)
            {
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
            }
            else
            {
                // end is the next header after start, or the file end, and the key is searched
                // only in between. Example: for lines [A], x=1, [B], start is 0 and end 2, so only
                // index 1 is searched.
                int end = lines.FindIndex(start + 1, l => l.Trim().StartsWith("["));
                if (end < 0) end = lines.Count;
                int at = lines.FindIndex(start + 1, end - start - 1, l => l.Contains("=") && l.Substring(0, l.IndexOf('=')).Trim() == key);
                if (at >= 0) lines[at] = key + "=" + value;
                else lines.Insert(end, key + "=" + value);
            }
            File.WriteAllLines(path, lines);
        }
    }

    public static class common
    {
        /// <summary>
        /// An item of a combo filled by AddComboElement; SelectedValue gives back Value.
        /// </summary>
        public class ComboElement
        {
            public string Text { get; set; }
            public object Value { get; set; }
        }

        public static bool IsNum(string text)
        {
            // Only digit characters pass, so a sign, a space or a decimal point gives false;
            // char.IsDigit also accepts other Unicode decimal digits.
            return !string.IsNullOrEmpty(text) && text.All(char.IsDigit);
        }

        /// <summary>
        /// Anything that does not read as an integer gives 0, DBNull and null included.
        /// </summary>
        public static int ToInt(this object value)
        {
            // Example: "12" gives 12, while "12.5", "" and "3000000000" give 0.
            return int.TryParse(Convert.ToString(value), out int i) ? i : 0;
        }

        /// <summary>
        /// HTTP GET of url + query on a worker thread; a device that does not answer only logs.
        /// </summary>
        public static void SendWeb(string url, string query)
        {
            // A background thread does not keep the process alive at exit. The caller gets no
            // result or error back, and each request waits at most 5000 ms.
            new Thread(() =>
            {
                try
                {
                    HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url + query);
                    req.Timeout = 5000;
                    // The response is only disposed to release the connection; its body is not
                    // read.
                    using (WebResponse res = req.GetResponse()) { }
                }
                catch (Exception ex) { Console.WriteLine("SendWeb " + url + ": " + ex.Message); }
            })
            { IsBackground = true }.Start();
        }

        public static void AddComboElement<T>(ComboBox combo, string text, T value)
        {
            // The first call replaces the data source with a new binding list and sets the display
            // and value members. Later calls add to that list, and the combo shows each new item.
            if (!(combo.DataSource is BindingList<ComboElement> items))
            {
                items = new BindingList<ComboElement>();
                combo.DisplayMember = nameof(ComboElement.Text);
                combo.ValueMember = nameof(ComboElement.Value);
                combo.DataSource = items;
            }
            items.Add(new ComboElement { Text = text, Value = value });
        }

        public static void SelectComboElement<T>(ComboBox combo, T value)
        {
            if (combo.DataSource is BindingList<ComboElement> items)
            {
                // No match leaves the selection as it was; with duplicate values the last matching
                // index wins, since the loop does not stop.
                for (int i = 0; i < items.Count; i++)
                    if (Equals(items[i].Value, value)) combo.SelectedIndex = i;
            }
        }

        public static void Clear(ComboBox combo)
        {
            // DataSource is cleared before Items because Items cannot be changed while a data
            // source is set; the next AddComboElement then starts a new list.
            combo.DataSource = null;
            combo.Items.Clear();
        }

        /// <summary>
        /// Widens the drop-down to its longest item.
        /// </summary>
        public static void AutoResizeComboBoxDropDown(this ComboBox combo)
        {
            int width = combo.Width;
            foreach (object item in combo.Items)
                width = Math.Max(width, TextRenderer.MeasureText(combo.GetItemText(item), combo.Font).Width + SystemInformation.VerticalScrollBarWidth);
            combo.DropDownWidth = width;
        }
    }

    /// <summary>
    /// The program's SQLite database. The args bind in order to the @names as they first appear in
    /// the SQL; enums go in as integers and bools as 1/0.
    /// </summary>
    public static class sqlite
    {
        public static string path;

        public static SQLiteConnection NewCN()
        {
            // Each call returns a new open connection, which the caller owns and must dispose.
            SQLiteConnection cn = new SQLiteConnection("Data Source=" + path);
            cn.Open();
            return cn;
        }

        static SQLiteCommand command(SQLiteConnection cn, string sql, object[] args)
        {
            SQLiteCommand cmd = new SQLiteCommand(sql, cn);
            // Distinct keeps each name at its first appearance, so a name used twice takes one
            // argument. Example: "WHERE a = @id OR b = @id AND c = @x" with args (5, 7) binds @id
            // to 5 and @x to 7. Extra args are ignored.
            List<string> names = Regex.Matches(sql, @"@\w+").Cast<Match>().Select(m => m.Value).Distinct().ToList();
            for (int i = 0; i < names.Count && i < args.Length; i++)
            {
                object value = args[i];
                if (value is Enum) value = Convert.ToInt32(value);
                else if (value is bool b) value = b ? 1 : 0;
                cmd.Parameters.AddWithValue(names[i], value);
            }
            return cmd;
        }

        /// <summary>
        /// False when the statement fails.
        /// </summary>
        public static bool Execute(SQLiteConnection cn, string sql, params object[] args)
        {
            try
            {
                using (SQLiteCommand cmd = command(cn, sql, args)) cmd.ExecuteNonQuery();
                return true;
            }
            catch (SQLiteException ex)
            {
                Console.WriteLine("sqlite: " + ex.Message);
                return false;
            }
        }

        public static bool Execute(string sql, params object[] args)
        {
            // Opens and closes a connection just for this one statement.
            using (SQLiteConnection cn = NewCN()) return Execute(cn, sql, args);
        }

        /// <summary>
        /// The new row's id, or 0 when the insert fails.
        /// </summary>
        public static int Execute_ReturnInsert(SQLiteConnection cn, string sql, params object[] args)
        {
            // LastInsertRowId is read right after the statement, on the same connection, so it
            // belongs to this insert.
            return Execute(cn, sql, args) ? (int)cn.LastInsertRowId : 0;
        }

        public static T Scalar<T>(SQLiteConnection cn, string sql, params object[] args)
        {
            using (SQLiteCommand cmd = command(cn, sql, args))
                return (T)Convert.ChangeType(cmd.ExecuteScalar(), typeof(T));
        }

        public static DataTable FillDT(SQLiteConnection cn, string sql, params object[] args)
        {
            DataTable dt = new DataTable();
            using (SQLiteCommand cmd = command(cn, sql, args))
            using (SQLiteDataAdapter da = new SQLiteDataAdapter(cmd))
                da.Fill(dt);
            return dt;
        }
    }
}
