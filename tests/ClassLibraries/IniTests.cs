using System;
using System.IO;
using RalneVo.ClassLibraries;
using Xunit;

namespace RoboPaint.Tests.ClassLibraries
{
    /// <summary>Tests that write RalneVo.ini run one at a time and put the file back as shipped.</summary>
    [CollectionDefinition("RalneVo.ini")]
    public class IniCollection
    {
    }

    [Collection("RalneVo.ini")]
    public class IniTests : IDisposable
    {
        readonly string _ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RalneVo.ini");
        readonly string _shipped;

        public IniTests()
        {
            _shipped = File.ReadAllText(_ini);
        }

        public void Dispose()
        {
            File.WriteAllText(_ini, _shipped);
        }

        [Fact]
        public void PutIniStringInSection_IsReadBack_AndMissingKeysGiveTheDefault()
        {
            Assert.Equal("dflt", TpaIni.GetIniStringInSection("CNCBOARD", "NOKEY", "dflt"));
            Assert.Equal("dflt", TpaIni.GetIniStringInSection("NOSECTION", "WSC16AXIS", "dflt"));

            TpaIni.PutIniStringInSection("LANGUAGE", "LINGUA", "ITA");
            PrinefenIni.PutIniStringInSection("CNCBOARD", "NEWKEY", "7");
            PrinefenIni.PutIniStringInSection("NEWSECTION", "Key", "value");

            Assert.Equal("ITA", PrinefenIni.GetIniStringInSection("language", "lingua", "ENG"));
            Assert.Equal(7, PrinefenIni.GetIniLongInSection("CNCBOARD", "NEWKEY", 0));
            Assert.Equal("value", TpaIni.GetIniStringInSection("NEWSECTION", "Key", ""));
            Assert.Equal("0", TpaIni.GetIniStringInSection("CNCBOARD", "WSC16AXIS", "1"));
            Assert.Equal(3, PrinefenIni.GetIniLongInSection("CNCBOARD", "CUSTOMEXE1", 3));
        }

        [Fact]
        public void GetDebug_FollowsTheClientsSectionOrThePermanentProfile()
        {
            TpaIni.SetClientName("RoboPaint");
            Assert.False(TpaIni.GetDebug());

            PrinefenIni.PutIniStringInSection("PRINEFEN", "APPCONFIG_PROFILE", "DEBUG~PERMANENT_ON");
            Assert.True(TpaIni.GetDebug());

            PrinefenIni.PutIniStringInSection("PRINEFEN", "APPCONFIG_PROFILE", "DEBUG~PERMANENT_OFF");
            TpaIni.PutIniStringInSection("ROBOPAINT", "DEBUG", "1");
            Assert.True(PrinefenIni.GetDebug());
        }
    }
}
