/*
 * Checks which RTCTrace messages reach the trace listeners. A message passes when its level is
 * within either the assembly switch or the logger's switch. Errors and exceptions pass with both
 * switches off, and the output also reaches the log file. xUnit builds a new instance for each
 * test, so the constructor adds a fresh Capture and Dispose removes it, keeping each test's text
 * apart.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using com.ibm.team.foundation.core.tracing;
using com.ibm.team.RTC.NET.diagnostic;
using Xunit;

namespace WinExplorerConsole.Tests
{
    public class RTCTraceTests : IDisposable
    {
        private readonly StringBuilder written = new StringBuilder();
        private readonly TraceListener listener;

        public RTCTraceTests()
        {
            listener = new Capture(written);
            Trace.Listeners.Add(listener);
        }

        public void Dispose()
        {
            Trace.Listeners.Remove(listener);
        }

        /// <summary>
        /// Both switches outlive a single test, so each test sets both instead of relying on what
        /// an earlier test left.
        /// </summary>
        private void SetLevels(TraceLevel assembly, TraceLevel logger)
        {
            RTCTrace.AssemblyTraceLevel = assembly;
            Logger.DefaultInstance.LastKnownTraceSwitch.Level = logger;
        }

        [Fact]
        public void MessageWithinTheAssemblySwitchPasses()
        {
            SetLevels(TraceLevel.Warning, TraceLevel.Off);
            RTCTrace.Msg(TraceLevel.Warning, "warning passes");
            RTCTrace.Msg(TraceLevel.Info, "info dropped");
            // The object cast selects the object overload of Msg, which must filter the same way
            // as the string overload.
            RTCTrace.Msg(TraceLevel.Warning, (object)"object passes");
            RTCTrace.Msg(TraceLevel.Info, (object)"object dropped");

            Assert.Contains("warning passes", written.ToString());
            Assert.Contains("object passes", written.ToString());
            // One check on the word dropped covers both rejected messages.
            Assert.DoesNotContain("dropped", written.ToString());
        }

        [Fact]
        public void MessageWithinTheLoggerSwitchPasses()
        {
            SetLevels(TraceLevel.Off, TraceLevel.Info);
            RTCTrace.Msg(TraceLevel.Info, "info passes");
            RTCTrace.Msg(TraceLevel.Verbose, "verbose dropped");

            Assert.Contains("info passes", written.ToString());
            Assert.DoesNotContain("dropped", written.ToString());
        }

        [Fact]
        public void ErrorsAndExceptionsAreWrittenWithBothSwitchesOff()
        {
            SetLevels(TraceLevel.Off, TraceLevel.Off);
            RTCTrace.Msg(TraceLevel.Error, "error passes");
            RTCTrace.Exception(new InvalidOperationException("broken state"));

            Assert.Contains("error passes", written.ToString());
            Assert.Contains("Exception System.InvalidOperationException occurred; Message: broken state", written.ToString());
        }

        [Fact]
        public void TraceOutputReachesTheLogFile()
        {
            SetLevels(TraceLevel.Off, TraceLevel.Off);
            RTCTrace.Msg(TraceLevel.Error, "written to the log file");

            // FileShare.ReadWrite lets this read open succeed even while another handle has the
            // file open for writing.
            using (StreamReader log = new StreamReader(new FileStream(Logger.DefaultInstance.FilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                Assert.Contains("WinExplorerConsole: written to the log file", log.ReadToEnd());
            }
        }

        /// <summary>
        /// Overriding TraceListener's two abstract members is enough to collect everything written
        /// into the shared builder.
        /// </summary>
        private class Capture : TraceListener
        {
            private readonly StringBuilder written;

            public Capture(StringBuilder written)
            {
                this.written = written;
            }

            public override void Write(string message)
            {
                written.Append(message);
            }

            public override void WriteLine(string message)
            {
                written.AppendLine(message);
            }
        }
    }
}
