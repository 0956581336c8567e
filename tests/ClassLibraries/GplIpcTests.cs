using System;
using RalneVo.ClassLibraries;
using Xunit;

namespace RoboPaint.Tests.ClassLibraries
{
    public class GplIpcTests
    {
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SendData_ArrivesOnAnotherInstanceOfTheSameChannel(bool clipper)
        {
            string name = "Test_" + Guid.NewGuid().ToString("N");
            GplIpc sender = new GplIpc(clipper);
            GplIpc receiver = new GplIpc(clipper);
            sender.SetName(name);
            receiver.SetName(name);
            short[] received = { 9, 9, 9, 9, 9 };
            int events = 0;
            receiver.OnIpc += () => { events++; receiver.WaitData(ref received[0], received.Length); };

            receiver.Check();
            Assert.Equal(0, events);

            short[] block = { 1, -2, 300, short.MaxValue };
            sender.SendData(0, ref block[0], block.Length);
            receiver.Check();
            receiver.Check();

            Assert.Equal(1, events);
            Assert.Equal(new short[] { 1, -2, 300, short.MaxValue, 0 }, received);
            Assert.Equal(0, receiver.TestData(ref received[0], received.Length));
        }
    }
}
