// Stands in for the timing console's serial cable and USB-serial adapter: a pseudo-terminal pair made with
// posix_openpt. The code under test opens the slave end by a "COMn" name (a link in the working folder, which
// Mono opens as a relative path); Device is the console's (far PC's) side, the master end. Mono can only open
// the slave with the ptyioctl.so shim preloaded (LD_PRELOAD), which the tests project arranges.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace StandIns
{
    public sealed class PtyLine : IDisposable
    {
        private const int O_RDWR = 2, O_NOCTTY = 0x100, POLLIN = 1;

        [DllImport("libc", SetLastError = true)] private static extern int posix_openpt(int flags);
        [DllImport("libc", SetLastError = true)] private static extern int grantpt(int fd);
        [DllImport("libc", SetLastError = true)] private static extern int unlockpt(int fd);
        [DllImport("libc", SetLastError = true)] private static extern IntPtr ptsname(int fd);
        [DllImport("libc", SetLastError = true)] private static extern int open(string path, int flags);
        [DllImport("libc", SetLastError = true)] private static extern int close(int fd);
        [DllImport("libc", SetLastError = true)] private static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc", SetLastError = true)] private static extern int tcsetattr(int fd, int when, byte[] termios);
        [DllImport("libc")] private static extern void cfmakeraw(byte[] termios);
        [DllImport("libc", SetLastError = true)] private static extern int symlink(string target, string link);
        [DllImport("libc", SetLastError = true)] private static extern int unlink(string path);
        [DllImport("libc", SetLastError = true)] private static extern IntPtr read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc", SetLastError = true)] private static extern IntPtr write(int fd, byte[] buf, IntPtr count);
        [DllImport("libc", SetLastError = true)] private static extern int poll(long[] fds, IntPtr nfds, int timeout);

        private readonly int master, slave;
        private readonly string link;

        private PtyLine(int master, int slave, string link)
        {
            this.master = master;
            this.slave = slave;
            this.link = link;
            Device = new FdStream(master);
        }

        /// <summary>Makes a raw pty pair and links comName in the current directory to its slave end.</summary>
        public static PtyLine Create(string comName)
        {
            int m = posix_openpt(O_RDWR | O_NOCTTY);
            if (m < 0 || grantpt(m) != 0 || unlockpt(m) != 0) throw new IOException("posix_openpt failed: errno " + Marshal.GetLastWin32Error());
            string slaveName = Marshal.PtrToStringAnsi(ptsname(m));
            // This end stays open so the line does not hang up while the port is closed; raw mode so no byte is changed.
            int s = open(slaveName, O_RDWR | O_NOCTTY);
            var termios = new byte[256];
            if (s < 0 || tcgetattr(s, termios) != 0) throw new IOException("cannot open " + slaveName);
            cfmakeraw(termios);
            tcsetattr(s, 0, termios);
            string link = Path.Combine(Environment.CurrentDirectory, comName);
            unlink(link);
            if (symlink(slaveName, link) != 0) throw new IOException("cannot link " + link + ": errno " + Marshal.GetLastWin32Error());
            return new PtyLine(m, s, link);
        }

        /// <summary>The console's side of the cable.</summary>
        public Stream Device { get; }

        public void Write(params byte[] bytes) => Device.Write(bytes, 0, bytes.Length);

        /// <summary>Waits up to timeoutMs for the first byte, then returns whatever has arrived (maybe nothing).</summary>
        public byte[] ReadAvailable(int timeoutMs)
        {
            var result = new List<byte>();
            var buf = new byte[4096];
            while (Ready(result.Count == 0 ? timeoutMs : 20))
            {
                int n = (int)read(master, buf, (IntPtr)buf.Length);
                if (n <= 0) break;
                for (int i = 0; i < n; i++) result.Add(buf[i]);
            }
            return result.ToArray();
        }

        private bool Ready(int timeoutMs)
        {
            // struct pollfd { int fd; short events; short revents; } packed into one long (little-endian).
            var fds = new long[] { (uint)master | ((long)POLLIN << 32) };
            return poll(fds, (IntPtr)1, timeoutMs) > 0 && ((fds[0] >> 48) & POLLIN) != 0;
        }

        public void Dispose()
        {
            unlink(link);
            close(slave);
            close(master);
        }

        private sealed class FdStream : Stream
        {
            private readonly int fd;

            public FdStream(int fd) { this.fd = fd; }

            public override bool CanRead => true;
            public override bool CanSeek => false;
            public override bool CanWrite => true;
            public override long Length => throw new NotSupportedException();
            public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
            public override void Flush() { }
            public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
            public override void SetLength(long value) => throw new NotSupportedException();

            public override int Read(byte[] buffer, int offset, int count)
            {
                var buf = new byte[count];
                int n = (int)read(fd, buf, (IntPtr)count);
                if (n < 0) throw new IOException("read failed: errno " + Marshal.GetLastWin32Error());
                Array.Copy(buf, 0, buffer, offset, n);
                return n;
            }

            public override void Write(byte[] buffer, int offset, int count)
            {
                while (count > 0)
                {
                    var buf = new byte[count];
                    Array.Copy(buffer, offset, buf, 0, count);
                    int n = (int)write(fd, buf, (IntPtr)count);
                    if (n < 0) throw new IOException("write failed: errno " + Marshal.GetLastWin32Error());
                    offset += n;
                    count -= n;
                }
            }
        }
    }
}
