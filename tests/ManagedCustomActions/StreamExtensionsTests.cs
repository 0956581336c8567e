using System.IO;
using ManagedCustomActions;
using Xunit;

namespace RoboPaint.Tests.ManagedCustomActions
{
    public class StreamExtensionsTests
    {
        [Fact]
        public void CopyTo_CopiesAStreamLongerThanOneBuffer()
        {
            byte[] data = new byte[200000];
            for (int i = 0; i < data.Length; i++) data[i] = (byte)(i * 7);
            var source = new MemoryStream(data);
            var destination = new MemoryStream();

            StreamExtensions.CopyTo(source, destination);

            Assert.Equal(data, destination.ToArray());
        }

        [Fact]
        public void CopyTo_RefusesAClosedOrUnwritableDestination()
        {
            var source = new MemoryStream(new byte[10]);
            var closed = new MemoryStream();
            closed.Dispose();

            Assert.Throws<System.ObjectDisposedException>(() => StreamExtensions.CopyTo(source, closed));
            Assert.Throws<System.NotSupportedException>(() => StreamExtensions.CopyTo(source, new MemoryStream(new byte[10], false)));
        }
    }
}
