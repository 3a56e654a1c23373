/*
 * A static trace helper that writes lines to System.Diagnostics.Trace under a category made of the
 * current local time and the executing assembly's name. Its own TraceSwitch is named after that
 * assembly. Msg writes when either this switch or the shared logger's last known switch allows the
 * level, and Exception writes every time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace com.ibm.team.RTC.NET.diagnostic
{
    class RTCTrace
    {
        private static readonly System.Reflection.AssemblyName assemblyName;
        private static readonly System.Diagnostics.TraceSwitch traceSwitch;
        private static readonly string switchName;

        static RTCTrace()
        {
            RTCTrace.assemblyName = System.Reflection.Assembly.GetExecutingAssembly().GetName();
            // For an assembly named Foo the switch is FooTraceLevel, and TraceSwitch reads its
            // starting level from application configuration under that name.
            RTCTrace.switchName = RTCTrace.assemblyName.Name + "TraceLevel";
            RTCTrace.traceSwitch = new System.Diagnostics.TraceSwitch(RTCTrace.switchName, "The Switch for assemly" + RTCTrace.assemblyName.FullName);
            // Read once when the type initializes; nothing in this class refreshes it from the
            // logger later.
            RTCTrace.Timestamp = com.ibm.team.foundation.core.tracing.Logger.DefaultInstance.Timestamp;
        }

        public static string Timestamp { get; set; }

        internal static System.Diagnostics.TraceLevel AssemblyTraceLevel
        {
            get
            {
                return RTCTrace.traceSwitch.Level;
            }

            set
            {
                    RTCTrace.traceSwitch.Level = value;
            }
        }

        internal static void Exception(Exception ex)
        {
            string category = System.DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss") + " " + RTCTrace.assemblyName.Name;
            string message = string.Format("Exception {0} occurred; Message: {1}; Stack Trace: {2}", ex.GetType().ToString(), ex.Message, ex.StackTrace);
            System.Diagnostics.Trace.WriteLine(message, category);
        }

        internal static void Msg(System.Diagnostics.TraceLevel level, string message)
        {
            string category = System.DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss") + " " + RTCTrace.assemblyName.Name;
            // TraceLevel runs Off=0, Error=1, Warning=2, Info=3, Verbose=4. With this switch at
            // Warning and the logger at Info, an Info message is written. Error messages are
            // written even when both switches are Off.
            System.Diagnostics.Trace.WriteLineIf((RTCTrace.traceSwitch.Level >= level) || (com.ibm.team.foundation.core.tracing.Logger.DefaultInstance.LastKnownTraceSwitch.Level >= level) || (level == System.Diagnostics.TraceLevel.Error), message, category);
        }

        internal static void Msg(System.Diagnostics.TraceLevel level, object o)
        {
            string category = System.DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss") + " " + RTCTrace.assemblyName.Name;
            System.Diagnostics.Trace.WriteLineIf((RTCTrace.traceSwitch.Level >= level) || (com.ibm.team.foundation.core.tracing.Logger.DefaultInstance.LastKnownTraceSwitch.Level >= level) || (level == System.Diagnostics.TraceLevel.Error), o, category);
        }
    }
}
