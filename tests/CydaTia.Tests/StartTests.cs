/*
 * Checks what the fixture's first start leaves: a trial expiry of one year less a day from today
 * in yyMMdd, a refused start, a created database and six SNMP event mappings. It also checks where
 * check_expiration_valid draws the line.
 */
using System;
using System.IO;
using CydaTia;
using ToolKit;
using Xunit;

namespace CydaTia.Tests
{
    [Collection("app")]
    public class StartTests
    {
        readonly AppFixture app;
        public StartTests(AppFixture app) { this.app = app; }

        [Fact]
        public void FirstRunWritesTrialDateAndTokenCheckRefuses()
        {
            Assert.Equal(DateTime.Today.AddYears(1).AddDays(-1).ToString("yyMMdd"), ini.ReadValue("App", "Expire", app.ini, ""));
            Assert.Contains(app.boxes, b => b.StartsWith("Avvio fallito"));
            Assert.True(File.Exists(app.db));
            Assert.Equal(6, main.d_snmp_events.Count);
        }

        [Fact]
        public void PastTrialDateIsRefused()
        {
            // Restored in finally, so the first-run date stays for the other tests of the
            // collection.
            string saved = ini.ReadValue("App", "Expire", app.ini, "");
            try
            {
                ini.WriteValue("App", "Expire", DateTime.Today.AddDays(-1).ToString("yyMMdd"), app.ini);
                // Yesterday is expired and today is still valid, so the expiry day itself is
                // accepted.
                Assert.False(main.check_expiration_valid());
                ini.WriteValue("App", "Expire", DateTime.Today.ToString("yyMMdd"), app.ini);
                Assert.True(main.check_expiration_valid());
            }
            finally { ini.WriteValue("App", "Expire", saved, app.ini); }
        }
    }
}
