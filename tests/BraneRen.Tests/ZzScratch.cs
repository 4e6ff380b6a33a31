using System;
using System.Configuration;
using Xunit;
using Xunit.Abstractions;

namespace BraneRen.Tests
{
    public class ZzScratch
    {
        private readonly ITestOutputHelper o;
        public ZzScratch(ITestOutputHelper o) { this.o = o; }

        [Fact]
        public void Probe()
        {
            string log = "";
            Ui.Run(ui =>
            {
                var sm = new BraneRen.Settings_Classes.SettingsMethods();
                log += "before " + ConfigurationManager.AppSettings["FontSize"] + "\n";
                log += sm.UpdateSetting("FontSize", "14") + "\n";
                log += "after " + ConfigurationManager.AppSettings["FontSize"] + " get " + sm.GetAppsettings("FontSize") + " saved " + Ui.Saved("FontSize") + "\n";
                ConfigurationManager.RefreshSection("appSettings");
                log += "after2 " + ConfigurationManager.AppSettings["FontSize"] + "\n";
            });
            o.WriteLine(log);
        }
    }
}
