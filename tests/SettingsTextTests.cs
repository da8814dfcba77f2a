using IxteTix;
using Xunit;
using Assert = Xunit.Assert;

namespace IxteTixTests
{
    // The settings text of the "Talneno Settings" item and of Talneno.exe's calls (SECTION_SETTINGS / SETTINGS).
    public class SettingsTextTests
    {
        [Fact]
        public void SectionsAndQuotedValuesAreRead()
        {
            string text = "Version=5\r\n[Tasks]\r\nDefTotalWork=60\r\nNote=\"two\r\nlines, \"\"quoted\"\"\"\r\n[CTE]\r\nLabelMap=\"<Completed>,3\"\r\n";
            var settings = new SECTION_SETTINGS(ref text);
            settings.ParseTextIntoSettings();

            Assert.Equal("5", settings.GetUnnamedSection()["Version"]);
            string tasks = "Tasks", cte = "CTE";
            SETTINGS tasksSection = settings.GetNamedSection(ref tasks);
            Assert.Equal(60, tasksSection.ReadSettingInt("DefTotalWork"));
            Assert.Equal("two\r\nlines, \"quoted\"", tasksSection["Note"]);
            Assert.Equal("<Completed>,3", settings.GetNamedSection(ref cte)["LabelMap"]);
        }

        [Fact]
        public void AChangedSettingIsWrittenBackAsTextThatReadsTheSame()
        {
            string text = "[Options]\r\nAlertStatus64=0\r\n";
            var settings = new SECTION_SETTINGS(ref text);
            settings.ParseTextIntoSettings();

            Assert.True(settings.UpdateSingleSetting("Options", "AlertStatus64", 0x4000000UL));
            Assert.False(settings.UpdateSingleSetting("Options", "AlertStatus64", 0x4000000UL));
            settings.UpdateSingleSetting("Projects", "Projects3", "\"Home\",\"Work, \"\"big\"\"\"");

            string written = settings.RawText();
            var reread = new SECTION_SETTINGS(ref written);
            reread.ParseTextIntoSettings();
            string options = "Options", projects = "Projects", alert = "AlertStatus64", list = "Projects3";
            Assert.Equal(0x4000000UL, reread.ReadSettingUintHex64(ref options, ref alert, 0));
            Assert.Equal("\"Home\",\"Work, \"\"big\"\"\"", reread.ReadOptionalSettingString(ref projects, ref list, ""));
        }

        [Fact]
        public void SectionsAreEnumeratedByTheirPrefix()
        {
            string text = "[CTE1]\r\nStart=1\r\n[X]\r\nA=1\r\n[CTE2]\r\nStart=2\r\n[Options]\r\nA=2\r\n", prefix = "CTE";
            var settings = new SECTION_SETTINGS(ref text);
            settings.ParseTextIntoSettings();

            var names = new System.Collections.Generic.List<string>();
            for (SETTINGS section = settings.GetFirst(ref prefix); section != null; section = settings.GetNext())
                names.Add(settings.SectionNameNoPrefix(section));
            Assert.Equal(new[] { "1", "2" }, names);
        }

        [Fact]
        public void ADuplicateKeyIsASettingsException()
        {
            string text = "[CTE1]\r\nStart=201501051000\r\nStart=201501051100\r\n";
            var settings = new SECTION_SETTINGS(ref text);

            Assert.Throws<SettingsException>(() => settings.ParseTextIntoSettings());
        }

        [Fact]
        public void AMissingOrUnreadableValueGivesTheDefaultOrASettingsException()
        {
            string text = "[CTE1]\r\nBusyStatus=busy\r\nStart=2015-01-05 10:00:00\r\n";
            var settings = new SECTION_SETTINGS(ref text);
            settings.ParseTextIntoSettings();
            string name = "CTE1";
            SETTINGS cte = settings.GetNamedSection(ref name);

            Assert.Equal(1, cte.ReadSettingInt("Imp", 1));
            Assert.Equal(2, cte.ReadSettingInt("BusyStatus", 2));
            Assert.Throws<SettingsException>(() => cte.ReadSettingInt("BusyStatus"));
            Assert.Equal(new System.DateTime(2015, 1, 5, 10, 0, 0), cte.ReadSettingDate("Start"));
        }
    }
}
