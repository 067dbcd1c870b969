/*
 * Sends one request over a local named pipe and returns the reply both raw and split on tab
 * characters. SendMessageToPipe connects, writes through StreamString, reads one reply, closes the
 * pipe and then splits it; CloseLocalPipeServer reuses it to send a fixed close request. Failures
 * are logged and reported as false, not thrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Pipes;
using System.Security.Principal;
using System.Text.RegularExpressions;

namespace clsPIPE
{
    public class Main
    {

        public bool SendMessageToPipe(
            String szPipeName,          // [INPUT ] Pipe Name
            int dwWaitingTime,          // [INPUT ] pipeClient.Connect(dwWaitingTime)
            String InBuffer,            // [INPUT ] Message
            ref String OutBuffer,       // [OUTPUT] Message from LocalPipeServer
            ref List<String> SplitOutputBuffer)  // [OUTPUT] OutBuffer after split by "\t"
        {
            clsLog.main refLog = new clsLog.main(); 
            bool bAns = false;

            try
            {
                // Connects to a pipe on the local machine, opened for both directions and allowing
                // the server to impersonate the caller.
                var pipeClient = new NamedPipeClientStream(".", szPipeName, PipeDirection.InOut, PipeOptions.None, TokenImpersonationLevel.Impersonation);
                try
                {
                    // A waiting time of 0 means Connect with no timeout, which waits until the
                    // server is available.
                    if (dwWaitingTime == 0)
                    {
                        pipeClient.Connect();
                    }
                    else
                    {
                        pipeClient.Connect(dwWaitingTime);
                    }
                }
                catch (Exception e)
                {
                    int iErrorCode = 0;
                    Win32Exception win32ex = e as Win32Exception;
                    if (win32ex != null)
                        iErrorCode = win32ex.ErrorCode;
                    String szErr = String.Format("Fail on pipeClient on SendMessageToPipe .. Code=[{0}] Source=[{1}]  Message=[{2}], InBuffer=[{3}], WaitingTime=[{4}]", iErrorCode, e.Source, e.Message, InBuffer, dwWaitingTime);
                    refLog.WriteLogFile(szErr, clsLog.main.LogType.Error);
                    return false;
                }
                var sw = new StreamString(pipeClient);
                sw.WriteString(InBuffer);
                String OutStr = sw.ReadString();
                // ReadString decodes its whole fixed buffer, so NUL padding is removed before the
                // reply is used.
                OutBuffer = OutStr.Replace("\0", String.Empty);
                pipeClient.Close();
                
                // An empty reply still counts as success but adds nothing to SplitOutputBuffer.
                if (OutBuffer.Length != 0)
                {
                    string[] words = Regex.Split(OutBuffer, "\t");
                    foreach (string word in words)
                    {
                        // Appends to the caller's list without clearing it, so the list must not
                        // be null and earlier items are kept.
                        SplitOutputBuffer.Add(word);
                        refLog.WriteLogFile("[Debug] " + word, clsLog.main.LogType.Information);
                    }
                }

                bAns = true;
                return bAns;
            }
            catch (Exception e)
            {
                int iErrorCode = 0;
                Win32Exception win32ex = e as Win32Exception;
                if (win32ex != null)
                    iErrorCode = win32ex.ErrorCode;
                String szErr = String.Format("Fail on SendMessageToPipe .. Code=[{0}] Source=[{1}]  Message=[{2}]", iErrorCode, e.Source, e.Message);
                refLog.WriteLogFile(szErr, clsLog.main.LogType.Error);
                return false;
            }

        }


        public void CloseLocalPipeServer(String szPipeName)
        {
            String strMessage = "";
            List<String> SplitMessage = new List<String>();

            strMessage = "CloseByMain";
            String szOutBuffer = "";
            // Sends the fixed "CloseByMain" request with a one-second connect timeout; the result
            // and reply are ignored.
            SendMessageToPipe(szPipeName, 1000, strMessage, ref szOutBuffer, ref SplitMessage);

        }



        
    }
}
