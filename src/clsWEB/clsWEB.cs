/*
 * Talks to the product's web server over HTTP. IsConnectedToWEB tests only whether a TCP
 * connection opens. GetDataFromWEB posts form data and returns the trimmed response text.
 * downloadFile streams a GET response into a file. Every address goes through GetServerURL first,
 * so the appSettings override applies to all three. Failures inside each try block are logged and
 * reported as false rather than thrown, so callers test the returned bool.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace clsWEB
{
    /// <summary>
    /// HTTP client for the product's web server: form-encoded POST with a JSON text answer, and file
    /// download. The callers pass the server's fixed addresses; when the program's .config holds
    /// appSettings "WebServerBase" (e.g. "http://127.0.0.1:8765"), its scheme and host replace
    /// those of every address, the path and query stay.
    /// </summary>
    public class clsWEB
    {
        private clsLog.main refLog = new clsLog.main();

        /// <summary>
        /// Used by IsConnectedToWEB as the address whose host and port are probed.
        /// </summary>
        private const string szDefaultServer = "https://www.dalmeTix.com";
        private const string szServerBaseKey = "WebServerBase";
        /// <summary>
        /// Milliseconds, passed to WaitOne for the connect probe.
        /// </summary>
        private const int dwConnectTimeOut = 3000;

        private string GetServerURL(string szURL)
        {
            string szBase = ConfigurationManager.AppSettings[szServerBaseKey];
            if (string.IsNullOrEmpty(szBase))
            {
                return szURL;
            }

            Uri objURL = new Uri(szURL);
            return szBase.TrimEnd('/') + objURL.PathAndQuery;
        }

        public bool IsConnectedToWEB()
        {
            try
            {
                // The port comes from the scheme when the address names none: 443 for https, 80
                // for http.
                Uri objServer = new Uri(GetServerURL(szDefaultServer + "/"));
                using (TcpClient objClient = new TcpClient())
                {
                    IAsyncResult objResult = objClient.BeginConnect(objServer.Host, objServer.Port, null, null);
                    // After 3000 ms the attempt is abandoned, and the using block disposes the
                    // client.
                    if (objResult.AsyncWaitHandle.WaitOne(dwConnectTimeOut) == false)
                    {
                        refLog.WriteLogFile(string.Format("IsConnectedToWEB :: timeout to {0}", objServer), clsLog.main.LogType.Error);
                        return false;
                    }
                    // EndConnect throws when the server refused the connection; the catch turns
                    // that into false.
                    objClient.EndConnect(objResult);
                    return true;
                }
            }
            catch (Exception ex)
            {
                refLog.WriteLogFile(string.Format("Exception on IsConnectedToWEB. Error={0}", ex.Message), clsLog.main.LogType.Error);
                return false;
            }
        }

        /// <summary>
        /// dwTimeOut here is in milliseconds, unlike downloadFile's seconds. Both outputs are
        /// cleared first, so a failure leaves szRetValue "".
        /// </summary>
        public bool GetDataFromWEB(string szURL, string szPostData, int dwTimeOut, ref string szRetValue, ref string szMsg)
        {
            szRetValue = "";
            szMsg = "";
            string szServerURL = GetServerURL(szURL);
            try
            {
                byte[] arrPostData = Encoding.UTF8.GetBytes(szPostData);
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(szServerURL);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                // The length must be the UTF-8 byte count, not the character count: "a=é" is 3
                // characters but 4 bytes.
                request.ContentLength = arrPostData.Length;
                request.Timeout = dwTimeOut;
                request.ReadWriteTimeout = dwTimeOut;
                using (Stream reqStream = request.GetRequestStream())
                {
                    reqStream.Write(arrPostData, 0, arrPostData.Length);
                }

                // HttpWebRequest throws WebException on an error status, so those replies end in
                // the catch as well.
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    szRetValue = reader.ReadToEnd().Trim();
                }
                return true;
            }
            catch (Exception ex)
            {
                // The exception text is put into the localized message format for the caller to
                // show.
                szMsg = string.Format(clsLang.clsLang.msg_com_error_01, ex.Message);
                refLog.WriteLogFile(string.Format("Exception on GetDataFromWEB. URL={0} Error={1}", szServerURL, ex.Message), clsLog.main.LogType.Error);
                return false;
            }
        }

        // dwTimeOut is in seconds; refProgress (may be null) shows the percentage received.
        public bool downloadFile(string szURL, string szSaveFileName, int dwTimeOut, System.Windows.Forms.ProgressBar refProgress)
        {
            string szServerURL = GetServerURL(szURL);
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(szServerURL);
                request.Method = "GET";
                // Converts seconds to milliseconds, e.g. 30 becomes 30000.
                request.Timeout = dwTimeOut * 1000;
                request.ReadWriteTimeout = dwTimeOut * 1000;

                // FileMode.Create replaces any existing file at szSaveFileName.
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (Stream resStream = response.GetResponseStream())
                using (FileStream fileStream = new FileStream(szSaveFileName, FileMode.Create, FileAccess.Write))
                {
                    // ContentLength is -1 when the server sends no length; the bar then stays at
                    // 0.
                    long dwTotal = response.ContentLength;
                    long dwReceived = 0;
                    byte[] buffer = new byte[65536];
                    int dwRead;
                    if (refProgress != null)
                    {
                        refProgress.Maximum = 100;
                        refProgress.Value = 0;
                    }
                    while ((dwRead = resStream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        fileStream.Write(buffer, 0, dwRead);
                        dwReceived += dwRead;
                        if (refProgress != null && dwTotal > 0)
                        {
                            // E.g. 32768 of 65536 bytes received sets the bar to 50.
                            refProgress.Value = (int)(dwReceived * 100 / dwTotal);
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                refLog.WriteLogFile(string.Format("Exception on downloadFile. URL={0} File={1} Error={2}", szServerURL, szSaveFileName, ex.Message), clsLog.main.LogType.Error);
                return false;
            }
        }
    }
}
