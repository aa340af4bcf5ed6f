/*
 * Checks a server-hosted XML file for a newer version on a background worker. In software mode
 * only the software check runs and it builds a manifest path; otherwise only the firmware check
 * runs, which also downloads a language-specific binary into memory. Each worker writes the
 * version, flag and stream fields, then its completion handler raises OnUpdateCheckDone tagged
 * "SW" or "FW". Errors are raised from the worker thread via OnUpdateCheckError, and the
 * completion event still follows them. ShowDialog shows the versions found by the last check and
 * raises OnStartUpdateSw when the user confirms.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Net;
using System.Net.Cache;
using System.IO;
using CyraTro.Core;

namespace CyraTro.Updater
{
    public class UpdateChecker
    {
        public event EventHandler OnUpdateCheckDone;
        public event EventHandler OnUpdateCheckError;
        public event EventHandler OnStartUpdateSw;
        /// <summary>
        /// Base URL; the XML file name and the update directory are appended to it with "/".
        /// </summary>
        private string m_serverPath;
        private string m_serverFile;
        /// <summary>
        /// Set only by the software check; null until that check reaches the path step.
        /// </summary>
        private string m_manifestUpdatePath;
        /// <summary>
        /// Chooses the mode: true lets only CheckSwNewUpdateAsync start work, false lets only
        /// CheckFwNewUpdateAsync.
        /// </summary>
        private bool m_updateSw;
        private string m_language;
        private Version m_softwareVersion;
        /// <summary>
        /// Written on the worker thread and later read by ShowDialog to fill the form.
        /// </summary>
        private Version m_updateVersion;
        private BackgroundWorker m_checkUpdateWorkerSw;
        private BackgroundWorker m_checkUpdateWorkerFw;
        /// <summary>
        /// Reader over the whole downloaded firmware held in memory; replaced on each successful
        /// firmware check and null before one.
        /// </summary>
        private BinaryReader m_fwStream;
        /// <summary>
        /// Result of the last completed comparison; reset to false only when the outer catch is
        /// reached.
        /// </summary>
        private bool m_isNewVersion;
        private TranslatorObject m_translator;
        private ToolTip m_toolTip;


        public UpdateChecker(string serverPath, string serverFile, Version softVer, bool updateSw, TranslatorObject translatorObject,
            ToolTip toolTip)
        {
            IsManual = false;
            m_toolTip = toolTip;
            m_translator = translatorObject;
            m_updateSw = updateSw;
            m_serverPath = serverPath;
            m_serverFile = serverFile;
            m_softwareVersion = softVer;
            m_checkUpdateWorkerSw = new BackgroundWorker();
            m_checkUpdateWorkerSw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
                checkUpdateWorkerSw_RunWorkerCompleted);
            m_checkUpdateWorkerSw.DoWork += new DoWorkEventHandler(
                checkUpdateWorkerSw_DoWork);

            m_checkUpdateWorkerFw = new BackgroundWorker();
            m_checkUpdateWorkerFw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
                checkUpdateWorkerFw_RunWorkerCompleted);
            m_checkUpdateWorkerFw.DoWork += new DoWorkEventHandler(
                checkUpdateWorkerFw_DoWork);
            
        }

        /// <summary>
        /// Does nothing in firmware mode or while a previous check is still running, so overlapping
        /// calls are dropped.
        /// </summary>
        public void CheckSwNewUpdateAsync()
        {
            if (m_updateSw)
            {
                if (!m_checkUpdateWorkerSw.IsBusy)
                {
                    m_checkUpdateWorkerSw.RunWorkerAsync();
                }
            }
        }

        public void CheckFwNewUpdateAsync(string lng)
        {
            // lng must not be null, because it is lowercased before the mode check.
            m_language = lng.ToLower();
            if (!m_updateSw)
            {
                if (!m_checkUpdateWorkerFw.IsBusy)
                {
                    m_checkUpdateWorkerFw.RunWorkerAsync();
                }
            }
        }

        public bool IsNewVersion
        {
            get
            {
                return m_isNewVersion;
            }
        }

        public bool IsManual
        {
            get;
            set;
        }

        public BinaryReader BinaryReaderStream
        {
            get
            {
                return m_fwStream;
            }            
        }


        public string ManifestUpdatePath
        {
            get
            {
                return m_manifestUpdatePath;
            }
        }

        /// <summary>
        /// Blocks until the dialog closes; IsShowing is true only for that time. Only an OK result
        /// raises OnStartUpdateSw.
        /// </summary>
        public void ShowDialog()
        {
            IsShowing = true;
            UpdateCheckerForm updateChecker = new UpdateCheckerForm(m_softwareVersion, m_updateVersion, m_translator, m_toolTip);

            if (updateChecker.ShowDialog() == DialogResult.OK)
            {
                if (OnStartUpdateSw != null)
                {
                    OnStartUpdateSw(this, null);
                }
            }

            IsShowing = false;
        }

        public bool IsShowing
        {
            get;
            set;
        }

        private void checkUpdateWorkerSw_DoWork(object sender,
                  System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // For example, server path "base" and file "info.xml" give "base/info.xml".
                System.Net.WebRequest reqFP = System.Net.HttpWebRequest.Create(m_serverPath + "/" + m_serverFile);
                // NoCacheNoStore makes every check fetch the server file fresh instead of a cached
                // copy.
                reqFP.CachePolicy = new System.Net.Cache.HttpRequestCachePolicy(System.Net.Cache.HttpRequestCacheLevel.NoCacheNoStore);
                System.Net.WebResponse rspFP;
                try
                {
                    rspFP = reqFP.GetResponse();
                }
                catch (Exception ex)
                {
                    // On a failed request m_isNewVersion keeps its previous value, and the
                    // completion event still reports it.
                    OnUpdateCheckError(this, new UpdaterEventArgs(ex.Message));
                    return;
                }

                XmlParser xmlParser;
                // The parser reads the whole document in its constructor, so the response can be
                // closed right afterwards.
                using (rspFP)
                {
                    xmlParser = new XmlParser(rspFP.GetResponseStream());
                }
                // A missing Version or Directory key throws KeyNotFoundException, which the outer
                // catch reports.
                Dictionary<string, string> dict = xmlParser.GetDictionary();
                m_updateVersion = new Version("0.0.0.0");
                if (dict["Version"] != null)
                {
                    m_updateVersion = new Version(dict["Version"]);
                }
                m_manifestUpdatePath = m_serverPath + "/" + dict["Directory"] + "/" + m_updateVersion.ToString() + "/manifest.xml";  
                // Version compares component by component, so 1.10 counts as newer than 1.9.
                if (m_updateVersion > m_softwareVersion)
                {
                    m_isNewVersion = true; 
                }
                else
                {
                    m_isNewVersion = false;                    
                }

            }
            catch (Exception ex)
            {
                m_isNewVersion = false;
                OnUpdateCheckError(this, new UpdaterEventArgs(ex.Message));
            }              
        }

        private void checkUpdateWorkerFw_DoWork(object sender,
                 System.ComponentModel.DoWorkEventArgs e)
        {
            string fwPath = "";
            try
            {
                System.Net.WebRequest reqFP = System.Net.HttpWebRequest.Create(m_serverPath + "/" + m_serverFile);
                reqFP.CachePolicy = new System.Net.Cache.HttpRequestCachePolicy(System.Net.Cache.HttpRequestCacheLevel.NoCacheNoStore);
                System.Net.WebResponse rspFP;
                try
                {
                    rspFP = reqFP.GetResponse();
                }
                catch (Exception ex)
                {
                    OnUpdateCheckError(this, new UpdaterEventArgs(ex.Message));
                    return;
                }

                XmlParser xmlParser;
                using (rspFP)
                {
                    xmlParser = new XmlParser(rspFP.GetResponseStream());
                }
                Dictionary<string, string> dict = xmlParser.GetDictionary();
                m_updateVersion = new Version("0.0.0.0");
                if (dict["Version"] != null)
                {
                    m_updateVersion = new Version(dict["Version"]);
                }
                // The name depends only on the language, not on the version; for example, "EN"
                // gives "base/fw/fw_update.en.binary".
                fwPath = m_serverPath + "/" + dict["Directory"] + "/fw_update." + m_language.ToLower() +
                    ".binary";
                
                using (WebClient clientFw = new WebClient())
                {
                    // DownloadData returns the whole file, so the reader stays usable after the
                    // WebClient is disposed.
                    m_fwStream = new BinaryReader(new MemoryStream(clientFw.DownloadData(fwPath)));
                }

                // The firmware is downloaded before this comparison, so the stream is replaced
                // even when the version is not newer.
                if (m_updateVersion > m_softwareVersion)
                {
                    m_isNewVersion = true;
                }
                else
                {
                    m_isNewVersion = false;
                }

            }
            catch (Exception ex)
            {
                m_isNewVersion = false;
                OnUpdateCheckError(this, new UpdaterEventArgs(ex.Message));
            }
        }

        /// <summary>
        /// Runs after every software DoWork, including failed ones. When the check was started from
        /// the UI thread, it runs on that thread.
        /// </summary>
        void checkUpdateWorkerSw_RunWorkerCompleted(object sender,
            RunWorkerCompletedEventArgs e)
        {
            if (OnUpdateCheckDone != null)
            {
                OnUpdateCheckDone(this, new UpdaterEventArgs(m_isNewVersion, "SW"));
            }
        }

        void checkUpdateWorkerFw_RunWorkerCompleted(object sender,
            RunWorkerCompletedEventArgs e)
        {
            if (OnUpdateCheckDone != null)
            {
                OnUpdateCheckDone(this, new UpdaterEventArgs(m_isNewVersion, "FW"));
            }
        }

        /// <summary>
        /// Returns the same reader as BinaryReaderStream.
        /// </summary>
        public System.IO.BinaryReader GetFwStream()
        {
            return m_fwStream;
        }

    }
}
