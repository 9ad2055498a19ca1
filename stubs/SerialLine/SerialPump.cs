// Stands in for the part of the serial driver that Mono lacks: Mono never raises SerialPort.DataReceived.
// This pump watches a port and raises the port's own event (through its internal OnDataReceived) while
// bytes wait in its input buffer. For tests and tries only, never the plug-in.
using System;
using System.IO.Ports;
using System.Reflection;
using System.Threading;

namespace StandIns
{
    public static class SerialPump
    {
        private static readonly MethodInfo onDataReceived =
            typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.Instance | BindingFlags.NonPublic, null,
                new[] { typeof(SerialDataReceivedEventArgs) }, null);

        public static IDisposable Start(SerialPort port) => new Pump(port);

        private sealed class Pump : IDisposable
        {
            private readonly SerialPort port;
            private readonly Thread thread;
            private volatile bool stop;
            private Exception failure;

            public Pump(SerialPort port)
            {
                this.port = port;
                thread = new Thread(Run) { IsBackground = true, Name = "SerialPump" };
                thread.Start();
            }

            private void Run()
            {
                var args = (SerialDataReceivedEventArgs)Activator.CreateInstance(typeof(SerialDataReceivedEventArgs),
                    BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { SerialData.Chars }, null);
                try
                {
                    while (!stop)
                    {
                        if (port.IsOpen && port.BytesToRead > 0)
                        {
                            onDataReceived.Invoke(port, new object[] { args });
                        }
                        else
                        {
                            Thread.Sleep(5);
                        }
                    }
                }
                catch (Exception e)
                {
                    // A handler that throws would end the process on a real driver thread; the test sees it at Dispose.
                    if (!stop) failure = e is TargetInvocationException t ? t.InnerException : e;
                }
            }

            public void Dispose()
            {
                stop = true;
                thread.Join();
                if (failure != null) throw new InvalidOperationException("DataReceived handler failed", failure);
            }
        }
    }
}
