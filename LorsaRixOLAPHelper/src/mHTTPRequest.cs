/*
 * Fetches a URL's body as UTF-8 text with HttpWebRequest and reports whether a network is
 * available. ExecuteUrl returns the body only for status 200. Every other status and every request
 * failure surfaces as an exception with the message "Unable to execute URL.", with the cause kept
 * as the inner exception.
 */
using Microsoft.VisualBasic;
using System;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

namespace LorsaRix.OLAP.Helper
{
    public sealed class mHTTPRequest
    {
        /// <summary>
        /// An iTimeout of -1 means no timeout; passing bAllowAutoRedirect as false lets a 301 or
        /// 302 reach the Moved/Redirect case instead of being followed.
        /// </summary>
        public static string ExecuteUrl(string fullUrl, bool bAllowAutoRedirect = true, int iTimeout = -1)
        {
            int intStage = 10;
            HttpWebRequest req = null;
            intStage = 20;
            HttpWebResponse resp = null;
            // SecurityProtocol is process-wide, so this also sets the protocols for every later
            // request in the process.
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            intStage = 30;

            try
            {
                intStage = 40;
                req = (HttpWebRequest)WebRequest.Create(fullUrl);
                intStage = 50;
                req.AllowAutoRedirect = bAllowAutoRedirect;
                intStage = 60;
                req.Timeout = iTimeout;
                intStage = 70;

                try
                {
                    intStage = 80;
                    resp = (HttpWebResponse)req.GetResponse();
                    intStage = 90;

                    switch (resp.StatusCode)
                    {
                        // The reader decodes the body as UTF-8 whatever charset the response
                        // declares.
                        case HttpStatusCode.OK:
                            {
                                intStage = 100;
                                var respStream = resp.GetResponseStream();
                                intStage = 110;
                                var buff = Encoding.UTF8;
                                intStage = 120;
                                var respReader = new StreamReader(respStream, buff);
                                intStage = 130;
                                var strRet = respReader.ReadToEnd();
                                intStage = 140;
                                return strRet;
                            }

                        case HttpStatusCode.Moved:
                        case HttpStatusCode.Redirect:
                            {
                                intStage = 160;
                                // These throws are not WebExceptions, so they skip the inner catch
                                // and are wrapped once by the outer one.
                                throw new System.Exception(string.Format("Unable to read response content.  URL has moved. StatusCode={0}.", resp.StatusCode));
                            }

                        case HttpStatusCode.NotFound:
                            {
                                intStage = 180;
                                throw new System.Exception(string.Format("Unable to read response content. URL not found. StatusCode={0}.", resp.StatusCode));
                            }

                        default:
                            {
                                intStage = 200;
                                throw new System.Exception(string.Format("Unable to read response content. StatusCode={0}.", resp.StatusCode));
                            }
                    }
                }
                catch (WebException wex)
                {
                    intStage = 220;
                    // A WebException is wrapped here and again by the outer catch, so its cause
                    // sits two InnerException levels deep.
                    throw new System.Exception("Unable to execute URL.", wex);
                }
                finally
                {
                    intStage = 240;

                    // The finally block closes the response on every path, including after the
                    // body has been returned.
                    if (!Information.IsNothing(resp))
                    {
                        intStage = 250;
                        resp.Close();
                        intStage = 260;
                    }

                    intStage = 270;
                }
            }
            catch (System.Exception ex)
            {
                intStage = 290;
                throw new System.Exception("Unable to execute URL.", ex);
            }
        }

        /// <summary>
        /// Reports only whether a network connection exists, not whether the internet can be
        /// reached.
        /// </summary>
        public static bool IsOutsideNetworkAvailable()
        {
            if (My.MyProject.Computer.Network.IsAvailable)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }

}
