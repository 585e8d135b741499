/*
 * Licensing helpers built on network, WMI and mail calls. One check asks whether the machine is
 * online and then whether a fixed license text can be fetched, showing a message box and returning
 * a distinct result on each failure. A second download fills a shared name-to-key dictionary from
 * comma-separated lines. Other helpers read the first non-blank hard drive serial number, send a
 * high-priority HTML mail to a fixed address, and define event arguments that carry a log text and
 * a cancel flag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Net;
using System.Net.Mail;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Alto
{
    public static class LicenseUtils
    {
        [DllImport("wininet.dll")]
        private static extern bool InternetGetConnectedState(
            out int description,
            int reservedValue);

        private const string URL_BLACKLIST_TEXT = "Licenses/AltoStudioBL.txt";

        private const string URL_LICENSE_TEXT = "Licenses/AltoStudio4.0.txt";

        /// <summary>
        /// Only GetBlackListedLicenses fills this dictionary, and nothing clears it. A second
        /// successful download therefore re-adds the same users and fails on the first repeated
        /// user.
        /// </summary>
        private static Dictionary<string, string> m_blackList = new Dictionary<string, string>();

        public static Dictionary<string, string> BlackList
        {
            get { return m_blackList; }
        }

        public enum LicenseTextCheckResult
        {
            Ok,
            NoInternet,
            NoLicense
        }

        /// <summary>
        /// Returns NoInternet when the system reports no connection, NoLicense when the request for
        /// the license text fails, and Ok otherwise. Each failure shows its own message box before
        /// returning.
        /// </summary>
        public static LicenseTextCheckResult CheckServerKillSwitch()
        {
            bool internet_connected = IsConnectedToInternet();
            if (!internet_connected)
            {
                AltoMessageBox.Show("Could not connect to license server." + Environment.NewLine + "Please make sure your are connected to the Internet.", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);

                return LicenseTextCheckResult.NoInternet;
            }

            try
            {
                // try to get the web response
                using (HttpWebResponse response = (HttpWebResponse)GetHttpWebRequest(WebUtils.GetURL(URL_LICENSE_TEXT)).GetResponse())
                {
                }
            }
            catch (Exception)
            {
                AltoMessageBox.Show("The license server could not validate your license key." + Environment.NewLine +
                   "This may be due to server maintenance." + Environment.NewLine +
                   "Please try again and contact licensing@vendor.example if the problem persists."
                   , AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);

                return LicenseTextCheckResult.NoLicense;
            }

            return LicenseTextCheckResult.Ok;
        }

        /// <summary>
        /// Returns false when offline or when the download or parsing throws. Entries added before
        /// an exception stay in BlackList.
        /// </summary>
        public static bool GetBlackListedLicenses()
        {
            if (!WebUtils.IsConnectedToInternet())
                return false;

            try
            {
                using (HttpWebResponse response = (HttpWebResponse)GetHttpWebRequest(WebUtils.GetURL(URL_BLACKLIST_TEXT)).GetResponse())
                using (var stream = response.GetResponseStream())
                {
                    StreamReader reader = new StreamReader(stream);
                    String line = "";
                    while ((line = reader.ReadLine()) != null)
                    {
                        // Only the first comma splits a line, and lines without a comma are
                        // skipped. For user1,"A,B" the user is user1 and the key is A,B after the
                        // quotes are trimmed from both ends. The user part is not trimmed.
                        int idx = line.IndexOf(",");
                        if (idx != -1)
                        {
                            string user = line.Substring(0, idx);
                            string key = line.Substring(idx + 1).Trim('"');

                            // Dictionary.Add throws on a user already present, which ends the read
                            // through the catch and returns false.
                            m_blackList.Add(user, key);
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        // Returns the first non-empty serial number reported by the hard drives
        public static string GetHardDriveSerialNumber()
        {
            try
            {
                using (var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive"))
                {
                    foreach (ManagementObject wmi_HD in searcher.Get())
                    {
                        var deviceId = wmi_HD["DeviceID"].ToString();
                        var model = wmi_HD["Model"].ToString();
                        var interfaceType = wmi_HD["InterfaceType"].ToString();
                        var serial = wmi_HD["SerialNumber"].ToString();
                        // Drives are taken in the order WMI returns them, and blank serials are
                        // skipped. An empty string comes back when no drive reports a non-blank
                        // serial, or when the query or any property read throws.
                        if (!string.IsNullOrWhiteSpace(serial))
                            return serial;
                    }
                }
            }
            catch
            {
            }

            return "";
        }

        /// <summary>
        /// Returns true only if the SMTP send completes and false if it throws. Exceptions raised
        /// while building the message or the client are not caught here.
        /// </summary>
        public static bool SendEmail(string topic, string body)
        {
            MailMessage message = new MailMessage();
            message.From = new MailAddress("licensing@vendor.example");

            string[] recipients = new string[1] { "licensing@vendor.example" };
            for (int i = 0; i < recipients.Length; i++)
                message.To.Add(new MailAddress(recipients[i]));

            // The body is sent as HTML, so callers pass markup rather than plain text.
            message.IsBodyHtml = true;
            message.Subject = topic;
            message.Body = body;
            message.Priority = MailPriority.High;

            SmtpClient smtp = new SmtpClient();
            smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
            smtp.Host = "smtpout.secureserver.net";
            smtp.EnableSsl = true;
            smtp.UseDefaultCredentials = false;
            smtp.Credentials = new NetworkCredential("licensing@vendor.example", "<SMTP_PASSWORD>");
            smtp.Port = 25;

            try
            {
                smtp.Send(message);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Asks WinINet for the system connection state and discards the flags output. A true
        /// result does not show that the license server answers, so the request that follows is
        /// still guarded.
        /// </summary>
        private static bool IsConnectedToInternet()
        {
            int desc;
            return InternetGetConnectedState(out desc, 0);
        }

        private static HttpWebRequest GetHttpWebRequest(string url)
        {
            return (HttpWebRequest)WebRequest.Create(url);
        }
    }

    /// <summary>
    /// Event data carrying a log text and a Cancel flag, both settable after construction.
    /// </summary>
    public class LogEventArgs : EventArgs
    {
        private string m_text = "";

        private bool m_bCancel;

        public string Text
        {
            set { m_text = value; }
            get { return m_text; }
        }

        public bool Cancel
        {
            set { m_bCancel = value; }
            get { return m_bCancel; }
        }

        public LogEventArgs(string text)
        {
            m_text = text;
        }
    }
}
