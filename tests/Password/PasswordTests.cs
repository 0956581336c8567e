using System;
using System.Collections.Generic;
using System.IO;
using RalneVo.ClassLibraries;
using RalneVo.Password.v2;
using Xunit;

namespace RoboPaint.Tests.Password
{
    /// <summary>Logins against the password list shipped with the password server's stand-in.</summary>
    [Collection("RalneVo.ini")]
    public class PasswordTests : IDisposable
    {
        readonly string _ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RalneVo.ini");
        readonly string _shipped;
        readonly string _exe = Path.Combine(Path.GetTempPath(), "Exe_" + Guid.NewGuid().ToString("N"));

        public PasswordTests()
        {
            _shipped = File.ReadAllText(_ini);
            Directory.CreateDirectory(_exe);
        }

        public void Dispose()
        {
            File.WriteAllText(_ini, _shipped);
            Directory.Delete(_exe, true);
        }

        [Fact]
        public void Login_AtTwoLevels_RaisesSendPasswordWithEach_AndAWrongPasswordIsRefused()
        {
            PrinefenIni.PutIniStringInSection("PRINEFEN", "Albatros32", "1");
            TpaPassword psw = new TpaPassword();
            List<short> levels = new List<short>();
            psw.SendPassword += new TpaPassword.SendPasswordEventHandler(level => levels.Add(level));

            Assert.True(psw.Login("service"));
            Assert.True(psw.Login("manufacturer"));
            Assert.False(psw.Login("Manufacturer"));

            Assert.Equal(new short[] { 1, 2 }, levels);
            Assert.Equal(2, psw.CurrentPasswordLevel);
        }

        [Theory]
        [InlineData(false, "0")]
        [InlineData(true, "1")]
        public void UnsetMode_IsFoundFromTheCnc32Program_AndWrittenBack_AndLoginWorksInEither(bool cnc32, string mode)
        {
            if (cnc32)
                File.WriteAllText(Path.Combine(_exe, "CNCTPA32.exe"), "");
            PrinefenIni.PutIniStringInSection("DIRECTORY", "EXE", _exe + "/");
            PrinefenIni.PutIniStringInSection("PRINEFEN", "Albatros32", "-1");
            PrinefenPassword psw = new PrinefenPassword();
            short sent = -1;
            psw.SendPassword += level => sent = level;

            Assert.Equal(mode, PrinefenIni.GetIniStringInSection("PRINEFEN", "Albatros32", ""));
            Assert.True(psw.Login("service"));
            Assert.Equal(1, sent);
            Assert.Equal(1, psw.CurrentPasswordLevel);
        }
    }
}
