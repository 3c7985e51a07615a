/*
 * Runs the startup gate and holds process-wide state. startup checks the expiry date, then makes
 * sure a registry token exists. If the token is missing, it runs a helper executable on a worker
 * thread behind a modal wait dialog, and it exits if the token is still missing. It then calls
 * APP.prepare and maps SNMP variable identifiers to device inputs. counter_handler reads tblogs,
 * stop_handler and, through its lookups, these shared statics.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;
using System.Data.SQLite;
using ToolKit;

namespace CydaTia
{
    public static class main
    {
        static DateTime expire;
        public static TextBox tblogs;
        /// <summary>
        /// Set by counter_handler.start and stop; the handler loop runs until this is true.
        /// </summary>
        public static bool stop_handler = false;

        /// <summary>
        /// Dictionary.Add throws on duplicate keys, so startup must run only once per process.
        /// </summary>
        public static Dictionary<string, device_input> d_snmp_events = new Dictionary<string, device_input>();

        public static void startup()
        {
            if (!check_expiration_valid())
            {   // Licenza scaduta
                MessageBox.Show("Licenza non valida o scaduta. Contattare il fornitore dei servizi per l'attivazione del servizio"
                    , "Licenza non valida", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Application.Exit();
            }

            var valPCTK = get_token();
            // A token counts as present only if it is non-null and at least 6 characters long.
            if (valPCTK == null || valPCTK.Length < 6)
            {
                dlgWait WaitDialog = new dlgWait();
                WaitDialog.description = "Preparazione ...";

                // The lambda captures valPCTK, so the value re-read on this thread is what the
                // check after ShowDialog sees.
                var T = new Thread(x =>
                {
                    try
                    {
                        Process PCTK = new Process();
                        PCTK.StartInfo.FileName = Path.GetDirectoryName(Application.ExecutablePath) + "\\trinit.exe";
                        PCTK.StartInfo.UseShellExecute = true;
                        PCTK.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        PCTK.Start();
                        PCTK.WaitForExit();

                        valPCTK = get_token();
                    }
                    catch { }
                    finally
                    {
                        // Setting DialogResult closes the modal dialog and lets startup continue;
                        // if that fails, the application exits.
                        try { WaitDialog.DialogResult = DialogResult.OK; }
                        catch { Application.Exit(); }
                    }
                });
                T.Start();
                WaitDialog.ShowDialog();

                if (valPCTK == null || valPCTK.Length < 6)
                {
                    MessageBox.Show("Il software non è riuscito a registrare le chiavi necessarie all'esecuzione." + APP.NL + APP.NL
                        + "Riavviare l'applicativo come amministratore e ritentare", "Avvio fallito", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Application.Exit();
                }
            }

            APP.prepare();

            // Both device families share this prefix; each suffix selects one digital input.
            string ent_eventi = "1.3.6.1.4.1.38783.";
            // device input variable bind
            // tcw122b
            d_snmp_events.Add(ent_eventi + "3.1.0", device_input.DigInput_1);
            d_snmp_events.Add(ent_eventi + "3.2.0", device_input.DigInput_2);
            // tcw241
            d_snmp_events.Add(ent_eventi + "3.3.3.1.0", device_input.DigInput_1);
            d_snmp_events.Add(ent_eventi + "3.3.3.2.0", device_input.DigInput_2);
            d_snmp_events.Add(ent_eventi + "3.3.3.3.0", device_input.DigInput_3);
            d_snmp_events.Add(ent_eventi + "3.3.3.4.0", device_input.DigInput_4);
        }

        /// <summary>
        /// Returns whether today is on or before the expiry date, so the expiry day itself still
        /// counts as valid.
        /// </summary>
        public static bool check_expiration_valid()
        {
            expire = new DateTime(2022, 7, 1);
            try
            {   // if exists "Expire" var ...
                string exp = ToolKit.ini.ReadValue("App", "Expire", APP.iniPath, "");
                // The ini value must be exactly six digits in yyMMdd form; an out-of-range month
                // or day makes DateTime throw. That exception is caught, and the fallback set
                // above stays in effect.
                if (exp.Length == 6 && ToolKit.common.IsNum(exp))
                {
                    expire = new DateTime(2000 + exp.Substring(0, 2).ToInt(), exp.Substring(2, 2).ToInt(), exp.Substring(4).ToInt());
                }
                else
                {
                    // ...else set the new app expire date to 1 year from now
                    var d = DateTime.Today.AddYears(1).AddDays(-1);
                    // When no valid value is stored, an expiry one day short of a year from today
                    // is written, so later runs read it back.
                    ToolKit.ini.WriteValue("App", "Expire", d.ToString("yyMMdd"), APP.iniPath);
                    expire = d;
                }
            }
            catch (Exception e) { Console.WriteLine("App expire date Invalid or Unset: " + e.Message); }

            return DateTime.Today <= expire;
        }

        /// <summary>
        /// Returns null when the key or value is absent. On a registry error it shows the message
        /// and also returns null.
        /// </summary>
        static string get_token()
        {
            string pctk = null;
            try
            {
                pctk = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\Microsoft\ZALRORA", "pctk", null);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Ex[winreg]:" + ex.Message);
                pctk = null;
                MessageBox.Show(ex.Message, "Avvio fallito", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return pctk;
        }
    }
}
