// Stand-in launcher, not part of DtuConfig: Mono never raises SerialPort.DataReceived on Linux.
// It runs DtuConfig.exe with its arguments, as its own entry assembly, and for each SerialPort
// field of each open form raises that port's own DataReceived (Mono's internal
// SerialPort.OnDataReceived) whenever bytes wait, from a thread of its own as .NET does.
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace SerialEvents
{
    public static class Pump
    {
        /// <summary>Starts the pump on the forms of the calling application domain.</summary>
        public static void Start()
        {
            new Thread(Run) { IsBackground = true, Name = "SerialEvents" }.Start();
        }

        static void Run()
        {
            MethodInfo raise = typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.Instance | BindingFlags.NonPublic,
                null, new[] { typeof(SerialDataReceivedEventArgs) }, null);
            object chars = typeof(SerialDataReceivedEventArgs).GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic,
                null, new[] { typeof(SerialData) }, null).Invoke(new object[] { SerialData.Chars });
            while (true)
            {
                Thread.Sleep(20);
                foreach (SerialPort port in Ports())
                {
                    try
                    {
                        if (port.IsOpen && port.BytesToRead > 0)
                            raise.Invoke(port, new[] { chars });
                    }
                    catch (Exception)
                    {
                        // The port was closed while it was being read; the next round skips it.
                    }
                }
            }
        }

        static List<SerialPort> Ports()
        {
            List<SerialPort> ports = new List<SerialPort>();
            try
            {
                foreach (Form form in Application.OpenForms)
                    foreach (FieldInfo field in form.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                        if (field.FieldType == typeof(SerialPort) && field.GetValue(form) != null)
                            ports.Add((SerialPort)field.GetValue(form));
            }
            catch (InvalidOperationException)
            {
                // A form opened or closed during the walk; the next round sees the new set.
            }
            return ports;
        }
    }

    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            string app = typeof(DtuConfig.frmMain).Assembly.Location;
            AppDomainSetup setup = AppDomain.CurrentDomain.SetupInformation;
            setup.ConfigurationFile = app + ".config";
            AppDomain domain = AppDomain.CreateDomain("DtuConfig", null, setup);
            domain.DoCallBack(Pump.Start);
            return domain.ExecuteAssembly(app, args);
        }
    }
}
