// Stand-in for the part of Windows' serial port that Mono lacks on Linux: Mono never raises
// SerialPort.DataReceived there. Run as a launcher (stubs/run.sh builds it), it starts the program
// given as its argument through that program's own entry point; the tests compile it in and call
// Start. A background thread looks every few milliseconds at the SerialPort fields of the open forms
// and, for an open port with bytes waiting, raises DataReceived on itself, one event at a time, as
// Windows raises it on a worker thread. An exception from the handler is not caught.
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

public static class SerialEvents
{
    private const BindingFlags Hidden = BindingFlags.Instance | BindingFlags.NonPublic;
    private static readonly MethodInfo _raise =
        typeof(SerialPort).GetMethod("OnDataReceived", Hidden, null, new[] { typeof(SerialDataReceivedEventArgs) }, null);
    private static readonly object[] _chars =
    {
        typeof(SerialDataReceivedEventArgs).GetConstructor(Hidden, null, new[] { typeof(SerialData) }, null)
            .Invoke(new object[] { SerialData.Chars })
    };

    [STAThread]
    public static void Main(string[] args)
    {
        Start();
        Assembly.LoadFrom(args[0]).EntryPoint.Invoke(null, null);
    }

    public static void Start()
    {
        new Thread(Poll) { IsBackground = true, Name = "SerialEvents" }.Start();
    }

    private static void Poll()
    {
        while (true)
        {
            Thread.Sleep(5);
            foreach (var port in PortsWithBytes())
            {
                try
                {
                    _raise.Invoke(port, _chars);
                }
                catch (TargetInvocationException e)
                {
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
            }
        }
    }

    private static List<SerialPort> PortsWithBytes()
    {
        var ports = new List<SerialPort>();
        var forms = new Form[Application.OpenForms.Count];
        try
        {
            ((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
            foreach (var form in forms)
                foreach (var field in form.GetType().GetFields(Hidden | BindingFlags.Public))
                    if (field.GetValue(form) is SerialPort port && port.IsOpen && port.BytesToRead > 0)
                        ports.Add(port);
        }
        catch (Exception)
        {
            // A form or port that closed while it was looked at has nothing to raise.
        }
        return ports;
    }
}
