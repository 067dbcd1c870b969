using System;
using System.IO.Pipes;
using System.Threading;
using System.Windows.Forms;

namespace clsPipeServer
{
    /// <summary>
    /// The server end of the main app's own pipe (clsGlobal.g_PipeNameOfMainApp); clients talk to it
    /// with clsPIPE.Main.SendMessageToPipe: one UTF-16 request of tab-separated words, one reply.
    /// Requests:
    ///   "CloseByMain"            the main app is closing (clsPIPE.Main.CloseLocalPipeServer): reply
    ///                            "true" and stop serving.
    ///   "[Close]\t(kind)"        ask the main app to close, kind being a MyRansomCloseType name or
    ///                            number (Timer, VersionUpdate, Register): reply "true" and hand it to
    ///                            the form's MyRansomCloseMessage.
    /// Anything else is answered "false".
    /// </summary>
    public class main
    {
        private clsLog.main refLog = new clsLog.main();
        private JaldeRel.IMyRansomCloseInterface refOwner;
        private Thread thServer;

        public main(JaldeRel.IMyRansomCloseInterface owner)
        {
            refOwner = owner;
        }

        public void PipeServerStart()
        {
            if (thServer != null && thServer.IsAlive) return;

            thServer = new Thread(PipeServerThread);
            thServer.IsBackground = true;
            thServer.Start(clsGlobal.clsGlobal.g_PipeNameOfMainApp);
        }

        private void PipeServerThread(object objPipeName)
        {
            string szPipeName = (string)objPipeName;
            bool bStop = false;
            NamedPipeServerStream pipeServer;

            try
            {
                pipeServer = new NamedPipeServerStream(szPipeName, PipeDirection.InOut, 1);
            }
            catch (Exception e)
            {
                refLog.WriteLogFile(String.Format("Exception on PipeServerStart. Pipe=[{0}] Message={1}", szPipeName, e.Message), clsLog.main.LogType.Error);
                return;
            }

            refLog.WriteLogFile(String.Format("Pipe server started. Pipe=[{0}]", szPipeName), clsLog.main.LogType.Information);
            using (pipeServer)
            {
                while (!bStop)
                {
                    try
                    {
                        pipeServer.WaitForConnection();

                        clsPIPE.StreamString ss = new clsPIPE.StreamString(pipeServer);
                        string szRequest = ss.ReadString().Replace("\0", String.Empty);
                        string szReply = HandleRequest(szRequest, ref bStop);
                        ss.WriteString(szReply);

                        // The client closes its end once it has read the reply; disconnecting
                        // before that would drop the unread reply.
                        pipeServer.Read(new byte[1], 0, 1);
                        pipeServer.Disconnect();
                    }
                    catch (Exception e)
                    {
                        refLog.WriteLogFile(String.Format("Exception on PipeServerThread. Pipe=[{0}] Message={1}", szPipeName, e.Message), clsLog.main.LogType.Error);
                        try
                        {
                            // A client that broke off leaves the pipe to be freed for the next one.
                            pipeServer.Disconnect();
                        }
                        catch (Exception ex)
                        {
                            refLog.WriteLogFile(String.Format("Exception on Disconnect. Pipe=[{0}] Message={1}", szPipeName, ex.Message), clsLog.main.LogType.Error);
                        }
                        Thread.Sleep(100);
                    }
                }
            }
            refLog.WriteLogFile(String.Format("Pipe server stopped. Pipe=[{0}]", szPipeName), clsLog.main.LogType.Information);
        }

        private string HandleRequest(string szRequest, ref bool bStop)
        {
            string[] arrWords = szRequest.Split('\t');
            refLog.WriteLogFile(String.Format("[Debug] Pipe request [{0}]", szRequest), clsLog.main.LogType.Information);

            if (arrWords[0] == "CloseByMain")
            {
                bStop = true;
                return "true";
            }

            JaldeRel.MyRansomCloseType dwCloseType;
            if (arrWords[0] == "[Close]" && arrWords.Length >= 2 && Enum.TryParse(arrWords[1], true, out dwCloseType)
                && Enum.IsDefined(typeof(JaldeRel.MyRansomCloseType), dwCloseType))
            {
                // The form closes on its own thread; it then sends CloseByMain, which this thread
                // must be free to answer.
                Control ctlOwner = refOwner as Control;
                if (ctlOwner != null && ctlOwner.IsHandleCreated)
                {
                    ctlOwner.BeginInvoke((MethodInvoker)delegate { refOwner.MyRansomCloseMessage(dwCloseType); });
                }
                else if (refOwner != null)
                {
                    refOwner.MyRansomCloseMessage(dwCloseType);
                }
                return "true";
            }

            return "false";
        }
    }
}
