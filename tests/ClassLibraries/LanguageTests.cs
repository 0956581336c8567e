using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using RalneVo.ClassLibraries;
using Xunit;

namespace RoboPaint.Tests.ClassLibraries
{
    [Collection("RalneVo.ini")]
    public class LanguageTests : IDisposable
    {
        readonly string _ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RalneVo.ini");
        readonly string _shipped;
        readonly string _table = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xmlng");

        public LanguageTests()
        {
            _shipped = File.ReadAllText(_ini);
            File.WriteAllText(_table,
                "<messages>\n" +
                "  <message id=\"907\" ENG=\"Open program\" ITA=\"Apri programma\" />\n" +
                "  <message id=\"password\" ENG=\"Password\" ITA=\"Parola chiave\" />\n" +
                "  <message id=\"5009\" ENG=\"Speed\" />\n" +
                "</messages>\n");
        }

        public void Dispose()
        {
            File.WriteAllText(_ini, _shipped);
            File.Delete(_table);
        }

        [Fact]
        public void GetMessage_GivesTheTextOfTheIniLanguage_AndMarksAMissingMessage()
        {
            PrinefenIni.PutIniStringInSection("LANGUAGE", "LINGUA", "ITA");
            TpaLanguage lang = new TpaLanguage();
            lang.OpenRead(_table);
            PrinefenLanguage same = lang;

            Assert.Equal("Apri programma", lang.GetMessage(907));
            Assert.Equal("Parola chiave", same.GetMessage("password"));
            Assert.Equal("ITA", same.GetLanguageISO());
            Assert.StartsWith("???", same.GetMessage(5009));
            Assert.Same(lang, (TpaLanguage)same);

            TpaIni.PutIniStringInSection("LANGUAGE", "LINGUA", "eng");
            same.OpenRead(_table);

            Assert.Equal("Open program", lang.GetMessage(907));
            Assert.StartsWith("???", lang.GetMessage(1));
        }

        [Fact]
        public void GetMessage_ReadsTheBangForm_AndGivesOtherTextBackUnchanged()
        {
            PrinefenLanguage lang = new PrinefenLanguage();
            lang.OpenRead(_table);

            Assert.Equal("Speed", lang.GetMessage("!5009 Velocity"));
            Assert.Equal("Refresh", lang.GetMessage("!354 Refresh"));
            Assert.Equal("Look in:", lang.GetMessage("!150Look in:"));
            Assert.StartsWith("???", lang.GetMessage("!5008"));
            Assert.Equal("TEXT_PROGRAM_WIDTH", lang.GetMessage("TEXT_PROGRAM_WIDTH"));
            Assert.Equal("!", lang.GetMessage("!"));
            Assert.Null(lang.GetMessage((string)null));
        }

        [Fact]
        public void OpenRead_FindsABareModuleNameInTheLanguageFolder_AndAMissingFileLeavesTheTableEmpty()
        {
            string module = "Module" + Guid.NewGuid().ToString("N");
            string file = PrinefenIni.GetDirLanguage() + module + ".xmlng";
            Directory.CreateDirectory(PrinefenIni.GetDirLanguage());
            File.Copy(_table, file);
            try
            {
                TpaLanguage lang = new TpaLanguage();
                lang.OpenRead(module);
                Assert.Equal("Open program", lang.GetMessage(907));

                lang.OpenRead(module + "Missing");
                Assert.StartsWith("???", lang.GetMessage(907));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ApplyMessagesToForm_TranslatesTheFormAndTheControlsInside()
        {
            PrinefenLanguage lang = new PrinefenLanguage();
            lang.OpenRead(_table);
            using (Form form = new Form())
            {
                Panel panel = new Panel();
                Label label = new Label();
                label.Text = "!5009";
                panel.Controls.Add(label);
                form.Controls.Add(panel);
                form.Text = "!907 Open";

                ((TpaLanguage)lang).ApplyMessagesToForm(form);

                Assert.Equal("Open program", form.Text);
                Assert.Equal("Speed", label.Text);
            }
        }

        [Fact]
        public void Validate_RefusesEveryLicence()
        {
            Assert.Throws<LicenseException>(() => TpaLicense.Validate("RalneVo.GLPreview.v2"));
        }
    }
}
