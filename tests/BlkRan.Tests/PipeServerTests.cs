/*
 * Tests the program's named-pipe server and its message framing without a main window.
 * PipeDomainFixture makes one AppDomain for the test class, and each test gets a PipeRunner built
 * inside it and used through a proxy. The runner sets the pipe name in that domain's globals,
 * starts the server with itself as the close receiver, sends through the program's client and
 * reports the reply together with the close types it was handed. StreamStringTests round-trips one
 * long string through a MemoryStream.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace BlkRan.Tests
{
    // The pipe server runs in an AppDomain of its own (the pipe name is a static of clsGlobal); the
    // runner stands in for the main form and talks to the server with the program's client, clsPIPE.
    public class PipeDomainFixture : IDisposable
    {
        private readonly AppDomain domPipe = AppDomain.CreateDomain("pipe", null, new AppDomainSetup
        {
            // Not shadow-copied, so BlkRan.exe keeps its .config (dllmap) and the native stand-ins beside it.
            ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
            ConfigurationFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile
        });

        public PipeRunner NewRunner()
        {
            // PipeRunner derives from MarshalByRefObject, so CreateInstanceAndUnwrap builds it
            // inside the pipe domain and returns a proxy; every call on it runs there.
            return (PipeRunner)domPipe.CreateInstanceAndUnwrap(typeof(PipeRunner).Assembly.FullName, typeof(PipeRunner).FullName);
        }

        public void Dispose()
        {
            // Unloading the domain ends whatever the runners left running in it.
            AppDomain.Unload(domPipe);
        }
    }

    public class PipeRunner : MarshalByRefObject, JaldeRel.IMyRansomCloseInterface
    {
        /// <summary>
        /// Close types handed over so far, in order and separated by spaces; it belongs to one
        /// runner, so it spans all sends of one test.
        /// </summary>
        private string szCloseMessages = "";

        public void MyRansomCloseMessage(JaldeRel.MyRansomCloseType GetValue)
        {
            szCloseMessages += GetValue + " ";
        }

        public void Start()
        {
            // xUnit builds a new test class, and so a new runner and server, for each test, and
            // each one gets its own GUID pipe name.
            clsGlobal.clsGlobal.g_PipeNameOfMainApp = "BlkRan.Tests " + Guid.NewGuid().ToString("N");
            new clsPipeServer.main(this).PipeServerStart();
        }

        // "sent reply | close messages so far"
        public string Send(string szRequest)
        {
            string szReply = "";
            List<string> listReply = new List<string>();
            bool bSent = new clsPIPE.Main().SendMessageToPipe(clsGlobal.clsGlobal.g_PipeNameOfMainApp, 2000, szRequest, ref szReply, ref listReply);
            // For example an accepted VersionUpdate close gives "True true | VersionUpdate".
            return bSent + " " + szReply + " | " + szCloseMessages.Trim();
        }

        public void Stop()
        {
            new clsPIPE.Main().CloseLocalPipeServer(clsGlobal.clsGlobal.g_PipeNameOfMainApp);
        }
    }

    public class PipeServerTests : IClassFixture<PipeDomainFixture>
    {
        private readonly PipeRunner runner;

        public PipeServerTests(PipeDomainFixture fixture)
        {
            runner = fixture.NewRunner();
            runner.Start();
        }

        [Fact]
        public void CloseRequest_IsAnsweredAndHandedToTheForm_OtherRequestsAreRefused()
        {
            try
            {
                // Only a [Close] of type VersionUpdate is accepted; Reboot and an untagged message
                // get false and never reach MyRansomCloseMessage, so the list stays at
                // VersionUpdate.
                Assert.Equal("True true | VersionUpdate", runner.Send("[Close]\tVersionUpdate"));
                Assert.Equal("True false | VersionUpdate", runner.Send("[Close]\tReboot"));
                Assert.Equal("True false | VersionUpdate", runner.Send("Hello"));
            }
            finally
            {
                runner.Stop();
            }
        }

        [Fact]
        public void CloseByMain_IsAnsweredAndStopsTheServer()
        {
            string szReply = runner.Send("CloseByMain");
            // Stopped here only when the server did not answer as expected, so it is not left
            // running after the failing assert.
            if (szReply != "True true | ")
            {
                runner.Stop();
            }
            Assert.Equal("True true | ", szReply);
            // After CloseByMain no server is listening, so the send itself fails and the reply
            // starts with False.
            Assert.StartsWith("False", runner.Send("[Close]\tTimer"));
        }
    }

    public class StreamStringTests
    {
        [Fact]
        public void ReadString_ReturnsAMessageLongerThan4096Bytes_Whole()
        {
            // 3004 characters; the test name counts this as longer than 4096 bytes.
            string szLong = new string('x', 3000) + "\tend";
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                clsPIPE.StreamString ss = new clsPIPE.StreamString(ms);
                ss.WriteString(szLong);
                ms.Position = 0;
                // ReadString can return NUL padding, which is removed before comparing.
                Assert.Equal(szLong, ss.ReadString().Replace("\0", String.Empty));
            }
        }
    }
}
