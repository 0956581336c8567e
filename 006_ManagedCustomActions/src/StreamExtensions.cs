/*
 * Copies one stream into another in fixed-size chunks, after checking that both are open, that the
 * source can read and that the destination can write. ExtractFile uses it to write Binary table
 * streams to disk.
 */
using System;
using System.IO;

namespace ManagedCustomActions
{
    public static class StreamExtensions
    {
        private const int DefaultBufferSize = 81920;

        public static void CopyTo(this Stream source, Stream destination)
        {
            if (destination == null) throw new ArgumentNullException("destination");
            // A stream that can neither read nor write is treated as closed.
            if (!source.CanRead && !source.CanWrite) throw new ObjectDisposedException("source", "Stream is closed.");
            if (!destination.CanRead && !destination.CanWrite) throw new ObjectDisposedException("destination", "Stream is closed.");
            if (!source.CanRead) throw new NotSupportedException("The source stream is not readable.");
            if (!destination.CanWrite) throw new NotSupportedException("The destination stream is not writeable.");
            InternalCopyTo(source, destination, DefaultBufferSize);
        }

        private static void InternalCopyTo(Stream source, Stream destination, int bufferSize)
        {
            byte[] array = new byte[bufferSize];
            int count;
            // Read returns 0 only at the end of the stream; a shorter count just writes that many
            // bytes.
            while ((count = source.Read(array, 0, array.Length)) != 0)
            {
                destination.Write(array, 0, count);
            }
        }
    }
}
