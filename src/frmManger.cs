/*
 * Runs the main window of a desktop tool that puts .ap4 files onto a USB pen drive and manages the
 * files already on it. A USB watcher and a one-off device scan match device IDs against regex
 * patterns to find the pen and its drive root. Files then reach the pen in one of two ways: drag
 * and drop, copied on a BackgroundWorker in 5000-byte blocks, or a chain of asynchronous web
 * downloads picked from a catalogue XML that is parsed into title records. Login and registration
 * panels sit in front of the main split view until sign-in succeeds or is skipped. Three tabs show
 * the catalogue, the pen's files (which can be deleted) and the user's assigned titles. State is
 * shared through form fields: _sSelectedDrive and _bPenConnected gate every pen operation, and the
 * selection lists filled by tile events feed the download and delete buttons.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using FreeFileManager;
using Microsoft.Win32;
using Mantra.Shared.General;
using System.Diagnostics;
using DevExpress.Utils;
using System.IO;



namespace Free_File_Manger
{
    public class frmManger : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// When true, the next visit to the pen-files tab rebuilds its tiles even if the title
        /// count has not changed; it is set by inserts, downloads and deletes, and cleared once the
        /// tab has been redrawn.
        /// </summary>
        private bool refresh = true;
        /// <summary>
        /// Maps a bare file name to its full source path for the drag-and-drop copy, so two dropped
        /// files with the same name collapse to the first one seen; the background worker reads it,
        /// so it is changed only while the worker is idle.
        /// </summary>
        private readonly Dictionary<string, string> d_FilesToCopy = new Dictionary<string, string>();
        /// <summary>
        /// Maps a display label to a regex that is tested against USB device instance IDs; the
        /// doubled backslashes in the C# literals become a regex escape that matches one literal
        /// backslash in the ID.
        /// </summary>
        private readonly Dictionary<string, string> d_PenFinder = new Dictionary<string, string>();
        private readonly USBWatcher _mUsbWatcher;
        private readonly BackgroundWorker bw;
        /// <summary>
        /// Set per pen type on insert; when true, every file copied or downloaded also gets a
        /// companion .apf file in the pen's Rec folder.
        /// </summary>
        private bool _bApfneeded;
        private bool _bPenConnected;
        /// <summary>
        /// Counts pens accepted by m_UsbWatcher_DeviceInserted, capped by
        /// Program.c_nMaxSimultaneousPenConnections, and lowered by one on each matching removal.
        /// </summary>
        private int _iPenConnected;
        /// <summary>
        /// Catalogue files ticked on the Titles tab, filled by LoadFiles from tile events and
        /// emptied when a download run ends.
        /// </summary>
        private List<cFile> FilesToCopy = new List<cFile>();
        /// <summary>
        /// Pen files ticked on the Pen Files tab, filled by LoadFilesToDelete and emptied by
        /// bt_DeleteButton_Click.
        /// </summary>
        private List<cFile> FilesToDelete = new List<cFile>();
        /// <summary>
        /// Overwritten with a new Regex on every pattern test; it holds no state that lasts between
        /// calls.
        /// </summary>
        private Regex _rgxPenId;
        /// <summary>
        /// Root of the pen's drive, built as the drive letter plus ":\", so a pen on E gives E:\;
        /// empty or null means no usable pen.
        /// </summary>
        private string _sSelectedDrive;
        /// <summary>
        /// URLs still waiting to be downloaded; DownloadFile takes one per call and the completion
        /// handler calls it again until the queue is empty.
        /// </summary>
        private Queue<string> _downloadUrls = new Queue<string>();
        /// <summary>
        /// Total bytes of the pending drag-and-drop copy, used as the progress bar maximum because
        /// the worker reports progress in bytes, not percent.
        /// </summary>
        private long maxbytes;
        /// <summary>
        /// Name of the file the worker is copying; written on the worker thread and read by
        /// bw_ProgressChanged on the UI thread to label the status.
        /// </summary>
        private string s_FILENOW;
        /// <summary>
        /// Catalogue keyed by title, built by GetTitles from the downloaded XML; stays empty if the
        /// first download fails.
        /// </summary>
        private Dictionary<string, cTitleDescription> cFilesXML = new Dictionary<string, cTitleDescription>();
        /// <summary>
        /// Catalogue used to name files found on the pen; LoadAllPenActivities points it at the
        /// dictionary cFilesXML holds at startup.
        /// </summary>
        private Dictionary<string, cTitleDescription> cFilesAllPenXML = new Dictionary<string, cTitleDescription>();
        /// <summary>
        /// Titles whose files were found on the pen, rebuilt from scratch by SearchFiles on each
        /// visit to the pen tab.
        /// </summary>
        private Dictionary<string, cTitleDescription> cFilesonPEN = new Dictionary<string, cTitleDescription>();
        /// <summary>
        /// Titles assigned to the signed-in user; null until LoadCustomFiles succeeds, which
        /// bt_FilesOnPenClick uses to retry the load on later visits.
        /// </summary>
        private Dictionary<string, cTitleDescription> cFilesUserXML;
        private BindingList<string> blLanguages = new BindingList<string>();
        private AutoCompleteStringCollection _acTitles = new AutoCompleteStringCollection();
        /// <summary>
        /// Base URL that catalogue FileLocation values are appended to in GetTitles and LinkExists.
        /// </summary>
        private string sInitialPath = "http://www.audiosite.example/sites/audiosite.example/";
        /// <summary>
        /// One-based position of the current download, shown in the status text and reset to 1 when
        /// a run ends.
        /// </summary>
        private int _iDownloadNumber = 1;
        private string sUserName;

        /// <summary>
        /// Builds the form, wires the USB watcher and the copy worker, registers the pen ID
        /// patterns, and then scans for pens that are already plugged in, so a pen inserted before
        /// start-up is still found.
        /// </summary>
        public frmManger()
        {
            InitializeComponent();
            Text = string.Format("FreeLINK v {0}", Assembly.GetExecutingAssembly().GetName().Version);
            _mUsbWatcher = new USBWatcher(this);
            _mUsbWatcher.DeviceInserted += m_UsbWatcher_DeviceInserted;
            _mUsbWatcher.DeviceRemoved += m_UsbWatcher_DeviceRemoved;
            d_PenFinder.Add("RecorderPEN", "USB\\\\VID_0C76&PID_0005\\\\AFAYA-A105SR-.*");
            d_PenFinder.Add("PenPAL", "USB\\\\VID_16DF&PID_1234\\\\123456");
            // The trailing space makes this key distinct from the one above it, since dictionary
            // keys must be unique; m_UsbWatcher_DeviceInserted checks both keys in the same
            // branch.
            d_PenFinder.Add("PenPAL ", "USB\\\\VID_1234&PID_5678\\\\012345");
            d_PenFinder.Add("PENfriend", "USB\\\\VID_0C76&PID_0005\\\\AFAYA-A10N-0000000000001");
            d_PenFinder.Add("RecorderPEN Generation 1", "USB\\\\VID_03EB&PID_2036\\\\12345");
            d_PenFinder.Add("RecorderPEN Generation 2", "USB\\\\VID_03EB&PID_2036\\\\12349");
            // IsMatch is not anchored, so a pattern matches anywhere in the device ID; this one
            // and the generation 1 and 2 patterns can all match the same ID, but all three keys
            // lead to the same branch on insert.
            d_PenFinder.Add("RecorderPEN Generation 3 (dark blue)", "USB\\\\VID_03EB&PID_2036\\\\[0-9].*");
            d_PenFinder.Add("RecorderPEN Generation 3 (Black Top)", "USB\\\\VID_03EB&PID_2036\\\\&REV_[0-9].*");
            d_PenFinder.Add("RecorderPEN Generation 3 (Black Top 2)", "USB\\\\VID_0C76&PID_0005&REV_0206");
            
            bw = new BackgroundWorker();
            bw.DoWork += (bw_DoWork);
            bw.RunWorkerCompleted += (bw_RunWorkerCompleted);
            bw.ProgressChanged += (bw_ProgressChanged);
            // Must be true before ReportProgress is called in bw_DoWork, or that call throws
            // InvalidOperationException.
            bw.WorkerReportsProgress = true;

            toolStripProgressBar2.Value = 0;
            // Runs after every field it reads has been set: the pattern table, the watcher and the
            // status controls.
            RefreshAttachedPens();
        }

        /// <summary>
        /// Runs on the UI thread for each ReportProgress call. ProgressPercentage carries a byte
        /// count here, so the bar climbs toward maxbytes: a 12,000-byte file adds 5000, 5000 and
        /// then 2000.
        /// </summary>
        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            toolStripProgressBar2.Value += e.ProgressPercentage;

            lb_Update.Text = "Copying : " + s_FILENOW;
        }

        /// <summary>
        /// Runs on the UI thread once bw_DoWork returns or throws, hides the bar and resets the
        /// copy state so the next drag starts empty.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            toolStripProgressBar2.Visible = false;
            // e.Error holds any exception thrown in bw_DoWork, such as a missing file or a failed
            // write to the pen, so a failed copy shows its message here instead of crashing the
            // form.
            lb_Update.Text = e.Error == null ? "Transfer Complete" : "Transfer Failed : " + e.Error.Message;
            d_FilesToCopy.Clear();
            maxbytes = 0;
            toolStripProgressBar2.Value = 0;
        }

        /// <summary>
        /// Worker-thread body of the drag-and-drop copy: for each entry in d_FilesToCopy it reads
        /// the whole source into memory, writes it to the pen's Ap4 folder under the same file
        /// name, and reports each block written so the bar tracks bytes.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            var sAp4Folder = _sSelectedDrive + "Ap4//";
            foreach (var filesToCopy in d_FilesToCopy)
            {
                // Set before any bytes are written, so progress reports for this file show its
                // name.
                s_FILENOW = filesToCopy.Key;
                var sDestination = sAp4Folder + filesToCopy.Key;
                byte[] buffer;
                //opens ap4 files
                using (var fileStream = new FileStream(filesToCopy.Value, FileMode.Open))
                {
                    //gets length of ap4 files
                    var FileLen = fileStream.Length;
                    //initates a new byte array of the size of ap4 file
                    buffer = new byte[(int)FileLen];
                    //reads every byte from ap4 and stores it int buffer
                    fileStream.Read(buffer, 0, (int)FileLen);
                }

                //opens a file of same name of an ap4 at the copy location pointed
                using (var WStream = new FileStream(sDestination, FileMode.Create))
                //opens a binary writer object of above filestream
                using (var bwStram = new BinaryWriter(WStream))
                {
                    //loop writes the destination file in blocks of 5000 bytes
                    for (int i = 0; i < buffer.Length; i += 5000)
                    {
                        // Writes full 5000-byte blocks while more than 5000 bytes remain, then
                        // writes the remainder. For 10,000 bytes: at i=0 a full block is written;
                        // at i=5000 the test 10000 < 10000 is false, so the else branch writes the
                        // last 5000. An empty file skips the loop and leaves an empty file on the
                        // pen.
                        if (i + 5000 < buffer.Length)
                        {
                            bwStram.Write(buffer, i, 5000);
                            // The value passed is the number of bytes just written, which
                            // bw_ProgressChanged adds to the bar.
                            bw.ReportProgress(5000);
                        }
                        else
                        {
                            bwStram.Write(buffer, i, buffer.Length - i);
                            bw.ReportProgress(buffer.Length - i);
                        }
                    }
                }
                /////////////Write 7 byte APF stuffs/////////

                if (_bApfneeded)
                {
                    // Drops ".ap4" from the name, so story.ap4 gives story.apf in the Rec folder.
                    string s_ApfName = filesToCopy.Key.Replace(".ap4", "");
                    var s_ApfPath = _sSelectedDrive + "Rec//" + s_ApfName + ".apf";

                    // File.Create overwrites any existing .apf of that name, and the file holds
                    // only the bytes of the _1_Start resource.
                    var newFile = new BinaryWriter(File.Create(s_ApfPath));
                    newFile.Write(Properties.Resources._1_Start);
                    newFile.Flush();
                    newFile.Close();
                }
            }
        }

        /// <summary>
        /// Thread body for the splash screen; ShowDialog blocks that thread until the dialog closes
        /// or frmManger_Load aborts the thread.
        /// </summary>
        private void LoadStartScreen()
        {
            loadOPenScreen.ShowDialog();
        }

        private LoadOpeningScreen loadOPenScreen = new LoadOpeningScreen();

        /// <summary>
        /// Shows the splash on its own thread while the catalogue loads on the UI thread, then lays
        /// out the panels so the login panel is on top. The order matters: LoadAllPenActivities
        /// copies the reference LoadAllActivities just set, and LoadListing reads the same
        /// catalogue.
        /// </summary>
        private void frmManger_Load(object sender, EventArgs e)
        {
            Thread t1 = new Thread(new ThreadStart(LoadStartScreen));
            t1.Start();
            updateController1.ApplicationId = new Guid("00000000-0000-0000-0000-000000000000"); //USA Version
            updateController1.PublicKeyToken = "YOUR_UPDATE_PUBLIC_KEY_TOKEN";
            updateController1.UpdateLocation = "http://www.publisher.example/updates/freelinkusa";
            updateController1.UseHostAssemblyVersion = true;
            updateController1.ElevationType = Kjs.AppLife.Update.Controller.UpdateElevationType.AsAdmin;
            loadOPenScreen.MessageShow("Collecting Languages and Titles");
            // Blocks the UI thread on a network download; if it fails, a message box appears and
            // the catalogue stays empty.
            LoadAllActivities();
            loadOPenScreen.makeProgress(25);
            LoadAllPenActivities();
            loadOPenScreen.makeProgress(50);
            LoadListing();
            loadOPenScreen.makeProgress(25);
            loadOPenScreen.MessageShow("Adding Titles");
            Size = new Size(600, 450);
            // Docking every panel to Fill stacks them in the same space, so BringToFront and
            // SendToBack decide which one is visible.
            pnl_Login.Dock = DockStyle.Fill;
            pnl_LoginMain.BringToFront();
            pnl_LoginMain.Dock = DockStyle.Fill;
            pnl_Register.Dock = DockStyle.Fill;
            pnlTitlesDisplay.Dock = DockStyle.Fill;
            pnl_PenFiles.Dock = DockStyle.Fill;
            splitContainerControl1.Dock = DockStyle.Fill;
            tbpnl_SiteFiles.Dock = DockStyle.Fill;

            loadOPenScreen.makeProgress(25);
            pnl_Login.BringToFront();
            tb_USerName.Focus();
            // Scans again after the form is set up, which updates the pen status controls a second
            // time.
            RefreshAttachedPens();
            t1.Abort();
        }

        /// <summary>
        /// Resets the pen state to "not connected" and then passes each currently attached USB
        /// device ID that matches any pattern to m_UsbWatcher_DeviceInserted, so a scan and a live
        /// insert share one code path.
        /// </summary>
        private void RefreshAttachedPens()
        {
            DeviceScan ds = new DeviceScan(Win32.GUID_DEVINTERFACE_USB_DEVICE);
            _bPenConnected = false;
            lb_PenStatus.Text = "Pen Not Connected";
            img_PenConnected.Image = Properties.Resources.cross_pen;
            _iPenConnected = 0;
            // ds.Keys are the instance IDs that DeviceScan returns for the USB device interface
            // class.
            foreach (var deviceID in ds.Keys)
            {
                foreach (KeyValuePair<string, string> kvp in d_PenFinder)
                {
                    _rgxPenId = new Regex(kvp.Value);
                    if (_rgxPenId.IsMatch(deviceID))
                    {
                        m_UsbWatcher_DeviceInserted(deviceID);
                        // Only one call per device; m_UsbWatcher_DeviceInserted repeats the match
                        // to find which pen type it is.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Lets the form handle each message first and then passes it to the watcher, which is how
        /// insert and remove events reach the handlers below.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            // The watcher is assigned in the constructor only after InitializeComponent, so the
            // check keeps messages that arrive while it is still null from reaching it.
            if (_mUsbWatcher != null)
            {
                _mUsbWatcher.ProcessWndProc(ref m);
            }
        }

        /// <summary>
        /// Accepts a device ID whose pattern matches, up to the connection cap. It records the
        /// pen's drive root, icon and label, and sets whether .apf files are needed: set for every
        /// type except the two keys with the same name. The last pen accepted decides
        /// _sSelectedDrive.
        /// </summary>
        private void m_UsbWatcher_DeviceInserted(string sDeviceID)
        {
            // Once the count reaches the cap, further inserts are ignored until a removal lowers
            // it.
            if (_iPenConnected >= Program.c_nMaxSimultaneousPenConnections)
            {
                return;
            }

            // Stops at the first pattern that matches in the dictionary's enumeration order; a
            // device that matches no pattern changes nothing.
            foreach (KeyValuePair<string, string> kvp in d_PenFinder)
            {
                _rgxPenId = new Regex(kvp.Value);
                if (_rgxPenId.IsMatch(sDeviceID))
                {
                    // These six keys share one branch, so overlapping patterns among them give the
                    // same result.
                    if (kvp.Key == "RecorderPEN" || kvp.Key == "RecorderPEN Generation 1"
                        || kvp.Key == "RecorderPEN Generation 3 (Black Top 2)" 
                        || kvp.Key == "RecorderPEN Generation 2"
                        || kvp.Key == "RecorderPEN Generation 3 (dark blue)"
                        || kvp.Key == "RecorderPEN Generation 3 (Black Top)")
                    {
                        var objUsbPen = new USBMassSorageDevice("", sDeviceID);
                        // USBMassSorageDevice looks up the drive letter for the device ID; a
                        // letter E gives E:\.
                        _sSelectedDrive = objUsbPen.DriveLetter + ":\\";
                        _bPenConnected = true;
                        lb_PenStatus.Text = "RecorderPEN";
                        img_PenConnected.Image = Properties.Resources.RecordPEN;
                        _iPenConnected++;
                        _bApfneeded = true;
                    }

                    if (kvp.Key == "PENfriend")
                    {
                        lb_PenStatus.Text = "PENfriend";
                        var objUsbPen = new USBMassSorageDevice("", sDeviceID);
                        _sSelectedDrive = objUsbPen.DriveLetter + ":\\";
                        _bPenConnected = true;
                        // Overwrites the label set three lines above, so this branch shows
                        // "Connected".
                        lb_PenStatus.Text = "Connected";
                        img_PenConnected.Image = Properties.Resources.Penfriend;
                        _iPenConnected++;
                        _bApfneeded = true;
                    }

                    if (kvp.Key == "PenPAL" || kvp.Key == "PenPAL ")
                    {
                        lb_PenStatus.Text = "PenPAL";
                        var objUsbPen = new USBMassSorageDevice("", sDeviceID);
                        _sSelectedDrive = objUsbPen.DriveLetter + ":\\";
                        _bPenConnected = true;
                        img_PenConnected.Image = Properties.Resources.penpal;
                        _iPenConnected++;
                        // This pen type gets no .apf companion files.
                        _bApfneeded = false;
                    }
                    // Forces the pen tab to rebuild on its next visit, since a different pen may
                    // now be attached.
                    refresh = true;
                    break;
                }
            }
        }


        /// <summary>
        /// Clears the pen state when a removed device matches any pattern while a pen is recorded.
        /// After the first match _bPenConnected is false, so later loop passes skip the block and
        /// the count drops by one per removal. A second pen that is still attached is not
        /// re-detected here.
        /// </summary>
        private void m_UsbWatcher_DeviceRemoved(string sDeviceID)
        {
            foreach (KeyValuePair<string, string> kvp in d_PenFinder)
            {
                _rgxPenId = new Regex(kvp.Value);

                if (_bPenConnected && !string.IsNullOrEmpty(_sSelectedDrive))
                {
                    if (_iPenConnected > 0)
                    {
                        if (_rgxPenId.IsMatch(sDeviceID))
                        {
                            _bPenConnected = false;
                            img_PenConnected.Image = Properties.Resources.cross_pen;
                            _iPenConnected--;
                            _sSelectedDrive = "";
                            _bApfneeded = false;
                            lb_Update.Text = "Connect your PEN";
                            // Set to false because the pen tab takes the else branch and clears
                            // its tiles anyway while no pen is recorded.
                            refresh = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks whether a drag can be accepted and builds the copy list as the cursor enters, so
        /// DragDrop only has to start the worker. The effect stays None, which refuses the drop,
        /// unless a pen is connected and no copy is running.
        /// </summary>
        private void frmManger_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.None;
            // The IsBusy check matters: the worker enumerates d_FilesToCopy, and clearing it
            // during a copy would break that loop.
            if (_bPenConnected && !bw.IsBusy)
            {
                d_FilesToCopy.Clear();
                maxbytes = 0;
                // GetData returns null for drags that carry no file list, such as plain text, and
                // the method then returns with the effect still None.
                var paths = e.Data.GetData(DataFormats.FileDrop, false) as string[];
                if (paths == null)
                {
                    return;
                }

                foreach (var path in paths)
                {
                    // GetExtension keeps the dot and the comparison is case-sensitive, so a
                    // directly dropped STORY.AP4 is not added.
                    if (Path.GetExtension(path) == ".ap4" && !d_FilesToCopy.ContainsKey(Path.GetFileName(path)))
                    {
                        d_FilesToCopy.Add(Path.GetFileName(path), path);
                        e.Effect = DragDropEffects.Copy;
                        var info = new FileInfo(path);
                        maxbytes += info.Length;
                    }
                    // A dropped folder contributes only the .ap4 files at its top level, because
                    // GetFiles is called without a recursive search option.
                    if (Directory.Exists(path))
                    {
                        var inform = new DirectoryInfo(path);

                        var dirFiles = inform.GetFiles("*.ap4");


                        foreach (var file in dirFiles)
                        {
                            if (!d_FilesToCopy.ContainsKey(file.Name))
                            {
                                d_FilesToCopy.Add(file.Name, file.FullName);
                            }
                            maxbytes += file.Length;
                        }
                    }

                    e.Effect = DragDropEffects.Copy;
                    // The long total is cast to int because ToolStripProgressBar.Maximum is an
                    // int.
                    toolStripProgressBar2.Maximum = (int)maxbytes;
                }
            }
        }

        /// <summary>
        /// Starts the copy built in frmManger_DragEnter. The drop only fires when that handler left
        /// a Copy effect, which requires the worker to be idle, so RunWorkerAsync does not meet a
        /// busy worker here.
        /// </summary>
        private void frmManger_DragDrop(object sender, DragEventArgs e)
        {
            toolStripProgressBar2.Visible = true;
            toolStripProgressBar2.Maximum = (int)maxbytes;
            bw.RunWorkerAsync();
        }

        /// <summary>
        /// Copies each entry synchronously on the calling thread into the pen's AP4 folder,
        /// overwriting files with the same name, and steps the bar once per file, so three files
        /// give a maximum of 3.
        /// </summary>
        private void CopyFiles(Dictionary<string, string> d_FoundFiles)
        {
            var sAp4Folder = _sSelectedDrive + "AP4\\";

            toolStripProgressBar2.Visible = true;
            toolStripProgressBar2.Step = 1;
            toolStripProgressBar2.Maximum = d_FoundFiles.Count;
            toolStripProgressBar2.Minimum = 0;

            foreach (var pair in d_FoundFiles)
            {
                var sDestination = sAp4Folder + pair.Key;

                lb_Update.Text = "Copying File " + pair.Key;
                File.Copy(pair.Value, sDestination, true);
                toolStripProgressBar2.PerformStep();
            }
        }

        /// <summary>
        /// Loads XML from an address, ignoring any DTD and sending the process's default
        /// credentials when external resources are resolved. Only XmlException is caught, so it
        /// returns an empty document for malformed XML, while network errors still propagate to the
        /// caller.
        /// </summary>
        private XmlDocument GetUrlString(string sXMLAddress)
        {
            var reader = new XmlTextReader(sXMLAddress);
            reader.DtdProcessing = DtdProcessing.Ignore;
            var resolver = new XmlUrlResolver();
            resolver.Credentials = CredentialCache.DefaultCredentials;

            reader.XmlResolver = resolver;

            var xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(reader);
            }
            catch (XmlException ex)
            {
                Console.WriteLine(ex.Message);
            }
            return xmlDoc;
        }

        /// <summary>
        /// Turns each "node" element into a cFile and groups the files under their Title. Several
        /// nodes with the same title become one cTitleDescription whose file list grows, and that
        /// entry keeps the description and image of the first node.
        /// </summary>
        private Dictionary<string, cTitleDescription> GetTitles(XmlDocument urlReturn)
        {
            var d_Titles = new Dictionary<string, cTitleDescription>();
            var xmlNodeList = urlReturn.GetElementsByTagName("node");
            
            foreach (XmlNode node in xmlNodeList)
            {
                // Missing child elements come back as empty strings from CheckXml, so a node
                // without a Title is grouped under the empty-string key.
                var sTitle = CheckXml(node, "Title");
                var sBody = CheckXml(node, "Body");
                // The Body text has its tags stripped before it becomes the description.
                var sDescription = removeHTML(sBody);
                var sImage = CheckXml(node, "Image");
                var sName = CheckXml(node, "Name");
                var sFileLocation = CheckXml(node, "FileLocation");
                var sLanguage = CheckXml(node, "Languages");
                var sLanguageList = new List<string>();
                // Languages is split on commas without trimming, so "en, fr" gives "en" and " fr";
                // FindFiles compares whole strings, so the leading space is part of the value it
                // matches. An empty value leaves an empty list.
                if (!string.IsNullOrEmpty(sLanguage))
                {
                    var arrSplits = sLanguage.Split(',');
                    sLanguageList = new List<string>(arrSplits);
                }
                // FileLocation is appended directly to sInitialPath, and new Uri throws
                // UriFormatException if the result is not a valid absolute URI.
                var sTalkingPath = sInitialPath + sFileLocation;
                var originalUri = new Uri(sTalkingPath);
                // LocalPath is the decoded path part of the URI, so a FileLocation of
                // files/story.ap4 gives the file name story.ap4.
                var sFileName = Path.GetFileName(originalUri.LocalPath);
                var cNewDownloadFile = new cFile(sFileName, sTalkingPath, sLanguageList, sName);


                //If title already exists  just add download to link to title
                if (d_Titles.ContainsKey(sTitle))
                {
                    // Adds the file to the existing title record, so its download list holds one
                    // entry per node with that title.
                    d_Titles[sTitle].LDownloadFiles.Add(cNewDownloadFile);
                }
                else
                {
                    var lNewDownloadFile = new List<cFile>();
                    lNewDownloadFile.Add(cNewDownloadFile);
                    d_Titles.Add(sTitle,
                                 new cTitleDescription(sTitle, sDescription, sImage, lNewDownloadFile));
                }
            }
            return d_Titles;
        }

        /// <summary>
        /// Returns the inner text of the first child element named sElementName, or "" when there
        /// is none: the XmlNode indexer returns null for a missing child, and reading InnerText on
        /// null throws an exception that the empty catch discards.
        /// </summary>
        public string CheckXml(XmlNode xNode, string sElementName)
        {
            var sReturn = "";
            try
            {
                sReturn = xNode[sElementName].InnerText;
            }
            catch (Exception ex)
            {
            }
            return sReturn;
        }

        /// <summary>
        /// Downloads the catalogue XML into memory and replaces cFilesXML with the parsed titles.
        /// Any exception leaves cFilesXML as it was and shows the exception text in a message box.
        /// </summary>
        private void LoadAllActivities()
        {
            try{
            var xmlDoc = new XmlDocument();
            var sFallBackAdress = "http://www.audiosite.example//sites/audiosite.example/FreeLINKUSA.xml";

            Uri uri = new Uri(sFallBackAdress);
            WebClient client = new WebClient();
            IWebProxy defaultProxy = WebRequest.GetSystemWebProxy();
                WebProxy proxy = new WebProxy(new Uri("http://www.audiosite.example"));
                // When the system proxy settings say this URI bypasses the proxy, the client is
                // given an explicit WebProxy carrying the default credentials; otherwise the
                // client keeps its default proxy.
                if(defaultProxy.IsBypassed(uri))
                {
                    proxy.Credentials = CredentialCache.DefaultCredentials;
                    client.Proxy = proxy;
                }
                // DownloadData fetches the whole document as bytes before parsing, so the XML
                // reader never works over a live network stream.
                var xmlStream =
                    new MemoryStream(client.DownloadData(sFallBackAdress));
                var reader = new XmlTextReader(xmlStream);
                reader.DtdProcessing = DtdProcessing.Ignore;
                xmlDoc.Load(reader);
                cFilesXML = GetTitles(xmlDoc);
            }
            catch(Exception ex)
            {
                 XtraMessageBox.Show("There has been an error in communication with server," + ex.ToString(),
                                          "Proxy Error", MessageBoxButtons.OK);
           }
                }

        /// <summary>
        /// Shares the dictionary reference, not a copy. When btShowAll_Click later calls
        /// LoadAllActivities, cFilesXML points to a new dictionary while cFilesAllPenXML keeps the
        /// startup one.
        /// </summary>
        private void LoadAllPenActivities()
        {
            cFilesAllPenXML = cFilesXML;
        }

        /// <summary>
        /// Disposes every child control and then empties the collection. The children are copied to
        /// a list first because disposing a control removes it from its parent's Controls, which
        /// would change the collection while it is being enumerated.
        /// </summary>
        private static void ClearTitles(Control pnl_Titles)
        {
            foreach (var title in pnl_Titles.Controls.Cast<Control>().ToList())
            {
                title.Dispose();
            }
            pnl_Titles.Controls.Clear();
        }

        /// <summary>
        /// Replaces the Titles tab content with one ucTitles tile per title and switches to that
        /// tab. Each tile's _btAddRemoveRestore event feeds LoadFiles, which keeps FilesToCopy in
        /// step with the ticks.
        /// </summary>
        public void DisplayControl(Dictionary<string, cTitleDescription> _CFiles)
        {
            ClearTitles(tbpnl_SiteFiles);
            foreach (var kvp in _CFiles)
            {
                var title = new ucTitles(kvp.Value);
                tbpnl_SiteFiles.Controls.Add(title);
                title._btAddRemoveRestore += LoadFiles;
            }
            // Scroll positions are reset so a new result list starts at its top.
            pnlTitlesDisplay.AutoScrollPosition = new Point(0, 0);
            tbpnl_SiteFiles.AutoScrollPosition = new Point(0, 0);
            tabPenMainControl.SelectedTabPage = tabTitles;
        }
        /// <summary>
        /// Same as DisplayControl but for the Your Files tab; tile events feed UserFilesToCopy
        /// through LoadUserFiles, and the selected tab is not changed.
        /// </summary>
        public void DisplayUserControl(Dictionary<string, cTitleDescription> _CFiles)
        {
            ClearTitles(tbpnl_YourFiles);
            foreach (var kvp in _CFiles)
            {
                var title = new ucTitles(kvp.Value);
                tbpnl_YourFiles.Controls.Add(title);
                title._btAddRemoveRestore += LoadUserFiles;
            }
            pnlYourFiles.AutoScrollPosition = new Point(0, 0);
            tbpnl_YourFiles.AutoScrollPosition = new Point(0, 0);
        }
        /// <summary>
        /// Handles a tile event whose sender is a boxed KeyValuePair of an action and a cFile; any
        /// other sender type makes the cast throw InvalidCastException. "Add" appends even if the
        /// file is already listed, "Remove" takes out the first equal entry, and any other key is
        /// ignored.
        /// </summary>
        private void LoadFiles(object sender, EventArgs eventArgs)
        {
            var keypair = (KeyValuePair<string, cFile>)sender;
            if (keypair.Key == "Add")
            {
                FilesToCopy.Add(keypair.Value);
            }
            if (keypair.Key == "Remove")
            {
                FilesToCopy.Remove(keypair.Value);
            }
        }
        /// <summary>
        /// Same protocol as LoadFiles, applied to UserFilesToCopy.
        /// </summary>
        private void LoadUserFiles(object sender, EventArgs eventArgs)
        {
            var keypair = (KeyValuePair<string, cFile>)sender;
            if (keypair.Key == "Add")
            {
                UserFilesToCopy.Add(keypair.Value);
            }
            if (keypair.Key == "Remove")
            {
                UserFilesToCopy.Remove(keypair.Value);
            }
        }

        /// <summary>
        /// Downloads the catalogue again and redraws the Titles tab from it. The pen-file lookup
        /// still uses the startup catalogue in cFilesAllPenXML.
        /// </summary>
        private void btShowAll_Click(object sender, EventArgs e)
        {
            pnlTitlesDisplay.BringToFront();
            LoadAllActivities();
            DisplayControl(cFilesXML);
        }

        /// <summary>
        /// Starts a download run for the selection on the active tab: index 0 uses the catalogue
        /// picks and index 2 the user's picks, while index 1 (pen files) starts nothing. A pen must
        /// be connected, because files are saved under _sSelectedDrive.
        /// </summary>
        private void btDownloadFiles_Click(object sender, EventArgs e)
        {
            if (_bPenConnected)
            {
                //If files are selected from library
                    if (tabPenMainControl.SelectedTabPageIndex == 0)
                    {
                        if (FilesToCopy.Count == 0)
                        {
                            XtraMessageBox.Show("Select Some Files to Download First!", "File Select",
                                                MessageBoxButtons.OK);
                        }
                        else
                        {
                            // The left panel is disabled for the whole run, so the selection and
                            // the tab cannot change while the queue drains;
                            // client_DownloadFileCompleted enables it again.
                            splitContainerControl1.Panel1.Enabled = false;
                            DownloadControls(true);
                            // Only the URLs are queued, so later changes to FilesToCopy do not
                            // affect a run that has started.
                            _downloadUrls.Clear();
                            foreach (var file in FilesToCopy)
                            {
                                _downloadUrls.Enqueue(file.SFileLocation);
                            }
                            // Starts only the first download; each completion starts the next.
                            DownloadFile();
                        }
                    }
                    if (tabPenMainControl.SelectedTabPageIndex == 2)
                    {
                        if (UserFilesToCopy.Count == 0)
                        {
                            XtraMessageBox.Show("Select Some Files to Download First!", "File Select",
                                                MessageBoxButtons.OK);
                        }
                        else
                        {
                            splitContainerControl1.Panel1.Enabled = false;
                            DownloadControls(true);
                            _downloadUrls.Clear();
                            foreach (var file in UserFilesToCopy)
                            {
                                _downloadUrls.Enqueue(file.SFileLocation);
                            }
                            DownloadFile();
                        }
                    }
            }
            else
            {
               
                    XtraMessageBox.Show("Connect your JalnoDex First!", "Pen Not Connected",
                                        MessageBoxButtons.OK);

            }
        }

        /// <summary>
        /// Takes one URL from the queue and starts an asynchronous download into the pen's Ap4
        /// folder on a new WebClient. client_DownloadFileCompleted calls this again, so the queue
        /// is drained one file at a time. An empty queue does nothing.
        /// </summary>
        private void DownloadFile()
        {
            if (_downloadUrls.Count > 0)
            {
                var url = _downloadUrls.Dequeue();
                Uri uri = new Uri(url);
                // A new client per file means each download has its own handlers attached and
                // nothing needs detaching.
                var wc = new WebClient();
                IWebProxy defaultProxy = WebRequest.GetSystemWebProxy();
                WebProxy proxy = new WebProxy(new Uri("http://www.audiosite.example"));
                if (defaultProxy.IsBypassed(uri))
                {
                    proxy.Credentials = CredentialCache.DefaultCredentials;
                    wc.Proxy = proxy;
                }
                wc.DownloadProgressChanged += client_DownloadProgressChanged;
                wc.DownloadFileCompleted += client_DownloadFileCompleted;
                // The file name is everything after the last "/", so .../media/story.ap4 gives
                // story.ap4.
                var s_fileName = url.Substring(url.LastIndexOf("/") + 1, url.Length - url.LastIndexOf("/") - 1);
                var s_path = _sSelectedDrive + "Ap4//";

                // Returns at once; the file is written in the background and completion is
                // reported on the UI thread.
                wc.DownloadFileAsync(uri, s_path + s_fileName);

                // The .apf file is written as soon as the download starts, before its .ap4 has
                // finished arriving.
                if (_bApfneeded)
                {
                    string s_ApfName = s_fileName.Replace(".ap4", "");
                    var s_ApfPath = _sSelectedDrive + "Rec//" + s_ApfName + ".apf";

                    var newFile = new BinaryWriter(File.Create(s_ApfPath));
                    newFile.Write(Properties.Resources._1_Start);
                    newFile.Flush();
                    newFile.Close();
                }

                // Shows the position out of the total. With 3 queued, the first call leaves 2 in
                // the queue with number 1, giving "1 of 3"; the next leaves 1 with number 2,
                // giving "2 of 3".
                toolStripStatusLabel3.Text = "Downloading (" + _iDownloadNumber + " of " + (_iDownloadNumber + _downloadUrls.Count) + ")" + s_fileName;
                _iDownloadNumber++;
                refresh = true;
            }
        }

        /// <summary>
        /// Shows or hides the progress bar and both status labels together.
        /// </summary>
        private void DownloadControls(bool status)
        {
            toolStripProgressBar2.Visible = status;
            toolStripStatusLabel3.Visible = status;
            toolStripStatusLabel4.Visible = status;
        }

        /// <summary>
        /// Continues the chain while URLs remain and the last file succeeded. Otherwise it ends the
        /// run: it enables the panel again, clears both selection lists, resets the counter and
        /// unticks every tile. After an error, the files still queued stay in the queue until the
        /// next run clears it.
        /// </summary>
        private void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (_downloadUrls.Count != 0 && e.Error == null)
            {
                DownloadFile();
            }
            else
            {
                splitContainerControl1.Panel1.Enabled = true;
                DownloadControls(false);
                FilesToCopy.Clear();
                UserFilesToCopy.Clear();
                _iDownloadNumber = 1;
                if (e.Error != null)
                {
                    XtraMessageBox.Show("File Transfer Failed! " + e.Error.Message, "Download Error",
                                        MessageBoxButtons.OK);
                }
                else
                {
                    XtraMessageBox.Show("File Transfer Complete!", "Download Success",
                                        MessageBoxButtons.OK);
                }
                // The cast in foreach expects every child to be a ucTitles, which holds while only
                // DisplayControl and DisplayUserControl fill these panels.
                foreach (ucTitles tc in tbpnl_SiteFiles.Controls)
                {
                    tc.UnCheckAll();
                }
                foreach (ucTitles tc in tbpnl_YourFiles.Controls)
                {
                    tc.UnCheckAll();
                }
            }
        }

        /// <summary>
        /// Converts byte counts into a 0–100 value for the bar. 250 of 1000 bytes gives 25. When
        /// the server sends no length, TotalBytesToReceive is not positive and the guard shows 0
        /// instead of dividing by it.
        /// </summary>
        private void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            double receive = e.BytesReceived;
            double total = e.TotalBytesToReceive;
            double percentage = total > 0 ? receive / total * 100 : 0;
            int fPercentage = (int)percentage;
            toolStripProgressBar2.Value = fPercentage;
            toolStripStatusLabel4.Text = fPercentage + "%Complete";
        }

        /// <summary>
        /// Signs in with the typed credentials. It checks that the fields are filled and that the
        /// server answers a HEAD request before calling cHelper.Login; on success it enlarges the
        /// form and shows the catalogue, otherwise lb_LoginStatus stays visible.
        /// </summary>
        private void btLogin_Click(object sender, EventArgs e)
        {
            lb_LoginStatus.Visible = false;
            if (!Empty())
            {
                //download file
                var cHelper = new cHelper();
                // Stored in a field because LoadCustomFiles builds the per-user URL from it.
                sUserName = tb_USerName.Text;
                string password = tb_Password.Text;
                // If the server does not answer, CheckIfUriIsReachable has already written the
                // message, and Login is never called.
                if (CheckIfUriIsReachable("http://www.audiosite.example"))
                {
                    bool bLogged = cHelper.Login(sUserName, password);
                    if (bLogged)
                    {
                        Size = new Size(948, 574);
                        pnl_Login.SendToBack();
                        splitContainerControl1.BringToFront();
                        pnlTitlesDisplay.BringToFront();
                        DisplayControl(cFilesXML);
                    }
                    else
                    {
                        lb_LoginStatus.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Pings a fixed address and returns true only on a successful reply; on any other status
        /// it shows the connection message on the login panel.
        /// </summary>
        private bool onlineApp()
        {
            var checkstatus = false;
            Ping testPing = new Ping();
            PingReply reply = testPing.Send(IPAddress.Parse("203.0.113.115"));
            if (reply.Status == IPStatus.Success)
            {
                checkstatus = true;
            }
            else
            {
                lb_LoginStatus.Text = "Cannot Connect To Server, Check Internet Connection or Click Support ";
                lb_LoginStatus.Visible = true;
            }
            return checkstatus;
        }

        /// <summary>
        /// Returns true and shows a prompt when either login field is null or empty; whitespace
        /// counts as filled.
        /// </summary>
        private bool Empty()
        {
            bool empty = false;
            if (String.IsNullOrEmpty(tb_USerName.Text) || String.IsNullOrEmpty(tb_Password.Text))
            {
                empty = true;
                lb_LoginStatus.Text = "Please Enter Username and Password";
                lb_LoginStatus.Visible = true;
            }
            return empty;
        }

        /// <summary>
        /// Fills the title dropdown with every catalogue title and the language dropdown with each
        /// language once. Both lists are built from cFilesXML as it stands at startup, so a later
        /// catalogue reload does not change them.
        /// </summary>
        private void LoadListing()
        {
            foreach (var title in this.cFilesXML)
            {
                this._acTitles.Add(title.Key);
                foreach (cFile file in title.Value.LDownloadFiles)
                {
                    foreach (var lang in file.SLanguage)
                    {
                        // BindingList.Contains compares whole strings, so " fr" with a leading
                        // space and "fr" are listed as separate languages.
                        if (!blLanguages.Contains(lang))
                        {
                            blLanguages.Add(lang);
                        }
                    }
                }
            }
            mr_Titles.Properties.Items.AddRange(this._acTitles);
            cb_Languages.Properties.Items.AddRange(blLanguages);
        }

        /// <summary>
        /// Downloads the XML of titles assigned to sUserName and parses it into cFilesUserXML,
        /// using the same proxy handling as LoadAllActivities. On failure cFilesUserXML stays null
        /// and a message box shows the exception.
        /// </summary>
        private void LoadCustomFiles()
        {
            try
            {
            var xmlDoc = new XmlDocument();
            
            // If login was skipped through labelControl5, sUserName is null and concatenation
            // treats it as an empty string.
            var sFallBackAdress = "http://www.audiosite.example/assignedtitles.xml/" + sUserName;
            Uri uri = new Uri(sFallBackAdress);
            WebClient client = new WebClient();
            IWebProxy defaultProxy = WebRequest.GetSystemWebProxy();
            WebProxy proxy = new WebProxy(new Uri("http://www.audiosite.example"));
            if (defaultProxy.IsBypassed(uri))
            {
                proxy.Credentials = CredentialCache.DefaultCredentials;
                client.Proxy = proxy;
            }
            var xmlStream =
                new MemoryStream(client.DownloadData(sFallBackAdress));
            var reader = new XmlTextReader(xmlStream);
            reader.DtdProcessing = DtdProcessing.Ignore;
            xmlDoc.Load(reader);
            cFilesUserXML = GetTitles(xmlDoc);
        }
            catch (Exception ex)
            {
                XtraMessageBox.Show("There has been an error in communication with server," + ex.ToString(),
                                         "Proxy Error", MessageBoxButtons.OK);
            }
}

        private void ll_Forgot_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://www.audiosite.example/user/password");
        }

        private void ll_Register_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://www.audiosite.example/user/register");
        }

        /// <summary>
        /// Runs FindFiles on the typed title and chosen language and displays the result;
        /// DisplayControl then moves the selection to the Titles tab.
        /// </summary>
        private void bt_CustomSearch_Click(object sender, EventArgs e)
        {
            tabPenMainControl.SelectedTabPage = tabPenFiles;
            string sTitleName = mr_Titles.Text;
            string sLanguage = cb_Languages.Text;
            var dGeneratedDisplay = FindFiles(sTitleName, sLanguage);
            DisplayControl(dGeneratedDisplay);
        }

        /// <summary>
        /// Filters the catalogue by title and language. A title matches when it contains the text,
        /// ignoring case, so "tale" finds "Fairy Tales". A language filter keeps only files whose
        /// language list holds exactly that string and drops titles left with none. With both
        /// inputs empty the result is empty.
        /// </summary>
        private Dictionary<string, cTitleDescription> FindFiles(string sTitleName, string sLanguage)
        {
            var dGeneratedDisplay = new Dictionary<string, cTitleDescription>();

            if (!String.IsNullOrEmpty(sTitleName))
            {
                var dTitleFiles = new Dictionary<string, cTitleDescription>();
                foreach (var kvp in cFilesXML)
                {
                    if (kvp.Key.IndexOf(sTitleName, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        dTitleFiles.Add(kvp.Key, kvp.Value);
                    }
                }
                if (!String.IsNullOrEmpty(sLanguage))
                {
                    var dFilteredResult = new Dictionary<string, cTitleDescription>();
                    foreach (var kvp in dTitleFiles)
                    {
                        var lFiles = new List<cFile>();
                        foreach (var file in kvp.Value.LDownloadFiles)
                        {
                            // List.Contains compares whole strings, case-sensitive, so "French"
                            // does not match "french" or " French".
                            if (file.SLanguage.Contains(sLanguage))
                            {
                                lFiles.Add(file);
                                var titleDesp = new cTitleDescription(kvp.Value.STitle, kvp.Value.SDescription,
                                                                      kvp.Value.SImageLocation, lFiles);
                                // The entry is built at the first matching file and later matches
                                // skip this add. That entry was constructed with the same lFiles
                                // list object that later matches are appended to.
                                if (!dFilteredResult.ContainsKey(kvp.Key))
                                {
                                    dFilteredResult.Add(kvp.Key, titleDesp);
                                }
                            }
                        }
                    }
                    dTitleFiles = dFilteredResult;
                }
                dGeneratedDisplay = dTitleFiles;
            }
            // Runs only when the title is empty, so exactly one of the two branches fills the
            // result.
            if (String.IsNullOrEmpty(sTitleName) && !String.IsNullOrEmpty(sLanguage))
            {
                var dSearchResult = new Dictionary<string, cTitleDescription>();
                foreach (var kvp in cFilesXML)
                {
                    var lFiles = new List<cFile>();
                    foreach (var file in kvp.Value.LDownloadFiles)
                    {
                        if (file.SLanguage.Contains(sLanguage))
                        {
                            lFiles.Add(file);
                            var titleDesp = new cTitleDescription(kvp.Value.STitle, kvp.Value.SDescription,
                                                                  kvp.Value.SImageLocation, lFiles);
                            if (!dSearchResult.ContainsKey(kvp.Key))
                            {
                                dSearchResult.Add(kvp.Key, titleDesp);
                            }
                        }
                    }
                }
                dGeneratedDisplay = dSearchResult;
            }

            return dGeneratedDisplay;
        }

        /// <summary>
        /// Starts the update controller's interactive check, using the application ID, key token
        /// and location set in frmManger_Load.
        /// </summary>
        private void lb_UpdateCheck_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            updateController1.UpdateInteractive();
        }

        /// <summary>
        /// Enter in the password box triggers the same path as clicking Login; btLogin_Click
        /// ignores its arguments, so passing nulls is fine.
        /// </summary>
        private void tb_Password_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btLogin_Click(null, null);
            }
        }

        private void linkSupport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SupportForm supForm = new SupportForm();
            supForm.ShowDialog();
        }

        /// <summary>
        /// Sends a HEAD request through the system proxy with the default credentials and returns
        /// false on any WebException. Error statuses such as 404 also raise WebException from
        /// GetResponse, so they count as unreachable too. Other exception types are not caught
        /// here.
        /// </summary>
        private bool CheckIfUriIsReachable(string uri)
        {
            bool isFine = true;
            HttpWebResponse response = null;
            var request = (HttpWebRequest)WebRequest.Create(uri);
            request.Method = "HEAD";
            IWebProxy systemProxy = WebRequest.GetSystemWebProxy();
            systemProxy.Credentials = CredentialCache.DefaultCredentials;
           request.Proxy = systemProxy;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex)
            {
                isFine = false;
                lb_LoginStatus.Text = "Cannot Connect To Server, Check Internet Connection or Click Support ";
                lb_LoginStatus.Visible = true;
                
            }
            finally
            {
                // Closing the response frees its connection; this runs on success and failure
                // alike.
                if (response != null)
                {
                    response.Close();
                }
            }
            return isFine;
        }

        /// <summary>
        /// Enters the main view without calling Login, showing the same catalogue a successful
        /// login would. sUserName is not set on this path.
        /// </summary>
        private void labelControl5_Click(object sender, EventArgs e)
        {
            pnl_Login.SendToBack();
            splitContainerControl1.BringToFront();
            pnlTitlesDisplay.BringToFront();
            Size = new Size(948, 574);
            DisplayControl(cFilesXML);
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            HowToUse frm = new HowToUse();
            frm.ShowDialog();
        }

        /// <summary>
        /// Explains the labelControl5 login path and turns that label red so it is easy to find.
        /// </summary>
        private void btCantLogin_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            XtraMessageBox.Show("Some School's have Proxy Server which restrict Login to JalnoDex Site. In that case simply click on the Label UserName(In Red) and you will be able to Login ", "Login In Error", MessageBoxButtons.OK);
            labelControl5.ForeColor = Color.Red;
        }

        /// <summary>
        /// Wired to the tab control's Click, so it runs on each click and acts on the tab selected
        /// at that moment; indexes 0, 1 and 2 follow the page order set in InitializeComponent.
        /// Index 1 swaps the download buttons for the delete button and redraws the pen files,
        /// index 2 loads the user's titles the first time, and index 0 shows the download buttons.
        /// </summary>
        private void bt_FilesOnPenClick(object sender, EventArgs e)
        {

            if (tabPenMainControl.SelectedTabPageIndex == 1)
            {
                DownloadButtons(false);

                pnl_PenFiles.BringToFront();
                pnl_PenFiles.Dock = DockStyle.Fill;
                if (_bPenConnected)
                {
                    // Scans the pen every time the tab is clicked, but the tiles are rebuilt only
                    // when the title count differs from the tile count or refresh is set; this
                    // keeps the ticks when nothing changed.
                    SearchFiles();
                    if (cFilesonPEN.Count != tbpnl_PenFiles.Controls.Count || refresh )
                    {
                        ClearTitles(tbpnl_PenFiles);
                        foreach (var kvp in cFilesonPEN)
                        {
                            var title = new ucTitles(kvp.Value);
                            tbpnl_PenFiles.Controls.Add(title);
                            title._btAddRemoveRestore += LoadFilesToDelete;
                        }
                    }
                    pnl_PenFiles.AutoScrollPosition = new Point(0, 0);
                    tbpnl_PenFiles.AutoScrollPosition = new Point(0, 0);
                    // Cleared after drawing so the next click reuses the tiles unless something
                    // changes.
                    refresh = false;
                }
                else
                {
                    ClearTitles(tbpnl_PenFiles);
                    refresh = false;
                }

            }
            if (tabPenMainControl.SelectedTabPageIndex == 0)
            {
                DownloadButtons(true);

            }
            if (tabPenMainControl.SelectedTabPageIndex == 2)
            {
                // The null check makes the user-title download happen once per successful load; a
                // failed load is retried on the next click.
                if (cFilesUserXML == null)
                {
                    LoadCustomFiles();
                    if (cFilesUserXML != null)
                    {
                        DisplayUserControl(cFilesUserXML);
                    }
                }
                DownloadButtons(true);

            }



        }

        /// <summary>
        /// Same protocol as LoadFiles, applied to FilesToDelete.
        /// </summary>
        private void LoadFilesToDelete(object sender, EventArgs eventArgs)
        {
            var keypair = (KeyValuePair<string, cFile>)sender;
            if (keypair.Key == "Add")
            {
                FilesToDelete.Add(keypair.Value);
            }
            if (keypair.Key == "Remove")
            {
                FilesToDelete.Remove(keypair.Value);
            }
        }

        /// <summary>
        /// Rebuilds cFilesonPEN from the .ap4 files in the pen's Ap4 folder. Each file name is
        /// matched exactly against the startup catalogue, and matches are grouped under their
        /// catalogue title. A file with no catalogue match is left out, and one that matches
        /// several titles appears under each.
        /// </summary>
        private void SearchFiles()
        {
            var lPenFiles = new List<cFile>();
            cFilesonPEN.Clear();
            // Directory.GetFiles throws DirectoryNotFoundException if the pen has no Ap4 folder.
            var sFilesOnDisk = Directory.GetFiles(_sSelectedDrive + "Ap4", "*.ap4");
            foreach (var nonupdatedFile in sFilesOnDisk)
            {
                // SFileLocation is the full path on the pen, which bt_DeleteButton_Click later
                // deletes; language and name start null and are filled only on a match.
                var cOnDiskFile = new cFile(Path.GetFileName(nonupdatedFile), nonupdatedFile, null, null);
                lPenFiles.Add(cOnDiskFile);
            }


            foreach (var file in lPenFiles)
            {
                foreach (var cTitle in cFilesAllPenXML.Values)
                {
                    foreach (var singleFile in cTitle.LDownloadFiles)
                    {
                        if (singleFile.SFileName == file.SFileName)
                        {
                            file.SLanguage = singleFile.SLanguage;
                            file.SName = singleFile.SName;
                            // Later files for a title already on the pen are added to its list
                            // instead of creating a second entry.
                            if (cFilesonPEN.ContainsKey(cTitle.STitle))
                            {
                                cFilesonPEN[cTitle.STitle].LDownloadFiles.Add(file);
                            }
                            else
                            {
                                var lReducedList = new List<cFile>();
                                lReducedList.Add(file);
                                var newCFile = new cTitleDescription(cTitle.STitle, cTitle.SDescription,
                                                                     cTitle.SImageLocation, lReducedList);
                                cFilesonPEN.Add(newCFile.STitle, newCFile);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Toggles between the catalogue buttons and the delete button. When delete is shown, it
        /// moves to the position bt_CustomSearch uses in InitializeComponent, so it fills the space
        /// of the hidden search button.
        /// </summary>
        private void DownloadButtons(bool disp_status)
        {
            btShowAll.Visible = disp_status;
            btDownloadFiles.Visible = disp_status;
            bt_CustomSearch.Visible = disp_status;
            if (!disp_status)
            {
                bt_DeleteButton.Location = new Point(13, 115);
            }
            bt_DeleteButton.Visible = !disp_status;
        }


        /// <summary>
        /// Sends a HEAD request for sInitialPath plus sUrl and closes any response. Every exception
        /// is discarded and nothing is returned, so the method has no result a caller can see.
        /// sName and sTitleName are not read.
        /// </summary>
        private void LinkExists(string sUrl, string sName, string sTitleName)
        {
            if (!String.IsNullOrEmpty(sUrl))
            {
                string url = sInitialPath + sUrl;
                var request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "HEAD";
                HttpWebResponse response = null;
                try
                {
                    response = (HttpWebResponse)request.GetResponse();
                }
                catch (Exception ex)
                {
                }
                finally
                {
                    if (response != null)
                    {
                        response.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the ticked pen files after confirmation, then runs the tab handler again so the
        /// pen view is rebuilt. The list is cleared and refresh is set whether the user confirms or
        /// cancels.
        /// </summary>
        private void bt_DeleteButton_Click(object sender, EventArgs e)
        {
            if (FilesToDelete.Count > 0)
            {
                if (XtraMessageBox.Show("Are you sure you want to delete these files", "Delete Confirmation", MessageBoxButtons.OKCancel) ==
                    DialogResult.OK)
                {
                    foreach (var file in FilesToDelete)
                    {
                        // File.Delete does nothing if the file is already gone, but it throws if
                        // the file is read-only or in use.
                        File.Delete(file.SFileLocation);
                    }
                }
                refresh = true;
                FilesToDelete.Clear();
            }
            else { XtraMessageBox.Show("Select Some Files to Delete first", "Delete Message", MessageBoxButtons.OK); }
            // The redraw only happens while the pen tab is still selected, since the handler
            // branches on the current tab index.
            bt_FilesOnPenClick(null, null);
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Size = new Size(600, 470);
            pnl_Register.BringToFront();
        }


        /// <summary>
        /// Checks the registration form, sends the account fields to cHelper.Register and reads its
        /// text reply. Known duplicate-name and duplicate-email messages are shown in
        /// lb_ErrorReport; a reply that parses as an integer counts as success and opens the main
        /// view.
        /// </summary>
        private void bt_CreateNew_Click(object sender, EventArgs e)
        {
            lb_ErrorReport.Text = "";
            lb_ErrorReport.Visible = false;
            var cHelper = new cHelper();
            sUserName = tb_NewUsername.Text;
            string sPassword = tb_NewPassword.Text;
            string sEmail = tb_NewEmail.Text;
            string sFullName = tb_FullName.Text;
            string sUserType = radioGroup1.Text;
            string sInstituition = tb_InstituitionName.Text;
            // The dictionary is built before validation, so empty fields are only caught by the
            // checks below and never sent.
            var dAccount = new Dictionary<string, string>();
            dAccount.Add("username", sUserName);
            dAccount.Add("password", sPassword);
            dAccount.Add("email", sEmail);
            dAccount.Add("fullname", sFullName);
            dAccount.Add("instituition", sInstituition);
            dAccount.Add("user_roles", sUserType);
            bool bErrors = false;
            if (String.IsNullOrEmpty(tb_NewUsername.Text))
            {
                lb_ErrorReport.Visible = true;
                bErrors = true;
                // The first error replaces the text and later ones append, so a missing username
                // and full name give "Username cannot be left empty \nFullname cannot be left
                // empty \n".
                lb_ErrorReport.Text = "Username cannot be left empty \n";
            }
            if (String.IsNullOrEmpty(tb_NewPassword.Text))
            {
                lb_ErrorReport.Visible = true;
                bErrors = true;
                lb_ErrorReport.Text += "Password cannot be left empty \n";
            }
            if (String.IsNullOrEmpty(tb_FullName.Text))
            {
                lb_ErrorReport.Visible = true;
                bErrors = true;
                lb_ErrorReport.Text += "Fullname cannot be left empty \n";
            }
            if (!bErrors)
            {
                // The reply is matched as plain text. Only the two sentences below are recognised,
                // and any other non-numeric reply leaves the form without a message.
                string response = cHelper.Register(dAccount);
                if (response.Contains("The name " + sUserName + " is already taken"))
                {
                    lb_ErrorReport.Visible = true;
                    lb_ErrorReport.Text = "Username already taken \n";
                }
                if (response.Contains("The e-mail address " + sEmail + " is already registered"))
                {
                    lb_ErrorReport.Visible = true;
                    lb_ErrorReport.Text += "Email already resigtered\n";
                }


                int dummy;
                // "42" parses and counts as success, while any sentence fails to parse and keeps
                // the register panel open.
                bool success = Int32.TryParse(response, out dummy);
                if (success)
                {
                    lb_ErrorReport.Visible = true;
                    Size = new Size(948, 574);
                    pnl_Login.SendToBack();
                    splitContainerControl1.BringToFront();
                    pnlTitlesDisplay.BringToFront();
                }
            }
        }

        private void bt_BackToLogin_Click(object sender, EventArgs e)
        {
            pnl_LoginMain.BringToFront();
        }

        /// <summary>
        /// Checks the confirmation when focus leaves the retype box; on a mismatch it blanks both
        /// password boxes so they must be typed again.
        /// </summary>
        private void tb_RetypePassword_Leave(object sender, EventArgs e)
        {
            if (tb_NewPassword.Text != tb_RetypePassword.Text)
            {
                XtraMessageBox.Show("Password value do not match", "Error", MessageBoxButtons.OK);
                tb_NewPassword.Text = "";
                tb_RetypePassword.Text = "";
            }
        }

        private void pnl_Register_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Shows the institution fields for the items valued "7" and "6" and hides them for "8",
        /// matching the item values set on radioGroup1 in InitializeComponent.
        /// </summary>
        private void radioGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sSelectedOption = radioGroup1.Text;
            if (sSelectedOption == "7" || sSelectedOption == "6")
            {
                lb_Instituition.Visible = true;
                tb_InstituitionName.Visible = true;
            }
            else
            {
                lb_Instituition.Visible = false;
                tb_InstituitionName.Visible = false;
            }
        }

        /// <summary>
        /// Goes back from registration to the login panel and restores the smaller login size.
        /// </summary>
        private void bt_LoginBak_Click(object sender, EventArgs e)
        {
            Size = new Size(600, 420);
            pnl_LoginMain.BringToFront();
        }

        /// <summary>
        /// Titles ticked on the Your Files tab, filled by LoadUserFiles and cleared when a download
        /// run ends.
        /// </summary>
        private List<cFile> UserFilesToCopy = new List<cFile>();
        /// <summary>
        /// Sends a HEAD request for every catalogue file and writes the title, name and file name
        /// to the console for each that raises WebException. It blocks the UI thread for the whole
        /// pass, and the button is hidden in InitializeComponent.
        /// </summary>
        private void bt_CheckLinks_Click(object sender, EventArgs e)
        {
            foreach (var tc in cFilesXML)
            {
                foreach (var file in tc.Value.LDownloadFiles)
                {
                    HttpWebResponse response = null;
                    var request = (HttpWebRequest)WebRequest.Create(file.SFileLocation);
                    request.Method = "HEAD";
                    try
                    {
                        response = (HttpWebResponse)request.GetResponse();
                    }
                    catch (WebException ex)
                    {
                        Console.Write(tc.Key + "," + file.SName + "," + file.SFileName);
                    }
                    finally
                    {
                        if (response != null)
                        {
                            response.Close();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes anything between angle brackets, so "&lt;p&gt;Hi
        /// &lt;b&gt;there&lt;/b&gt;&lt;/p&gt;" becomes "Hi there"; CheckXml never returns null, so
        /// the input from GetTitles is always a string.
        /// </summary>
        private string removeHTML(string s)
        {
            return Regex.Replace(s, "<[^>]*>", string.Empty);
        }

        private IContainer components;
        private LabelControl labelControl1;
        private LabelControl lb_PenStatus;
        private PictureEdit img_PenConnected;
        private LabelControl lb_Update;
        private SplitContainerControl splitContainerControl1;
        private LabelControl labelControl2;
        private ComboBoxEdit cb_Languages;
        private LabelControl labelControl3;
        private SimpleButton bt_CustomSearch;
        private PanelControl pnlTitlesDisplay;
        private SimpleButton btDownloadFiles;
        private SimpleButton btShowAll;
        private PanelControl p_PenArea;
        private StatusStrip statusStrip1;
        private LinkLabel lb_UpdateCheck;
        private PanelControl pnl_Main;
        private PanelControl pnl_Login;
        private LinkLabel ll_Register;
        private LinkLabel ll_Forgot;
        private SimpleButton btLogin;
        private TextEdit tb_Password;
        private TextEdit tb_USerName;
        private LabelControl labelControl6;
        private LabelControl labelControl5;
        private LabelControl labelControl4;
        private LabelControl lb_LoginStatus;
        private MRUEdit mr_Titles;
        private Kjs.AppLife.Update.Controller.UpdateController updateController1;
        private LinkLabel linkSupport;
        private LinkLabel btCantLogin;
        private LinkLabel linkLabel1;
        private PanelControl pnl_PenFiles;
        private TableLayoutPanel tbpnl_PenFiles;
        private XtraTabControl tabPenMainControl;
        private XtraTabPage tabTitles;
        private XtraTabPage tabPenFiles;
        private PictureEdit pictureEdit1;
        private SimpleButton bt_DeleteButton;
        private ToolStripProgressBar toolStripProgressBar2;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripStatusLabel toolStripStatusLabel4;
        private XtraTabPage xtraTabPage1;
        private PanelControl pnlYourFiles;
        private FlowLayoutPanel tbpnl_YourFiles;
        private PanelControl pnl_LoginMain;
        private LinkLabel linkLabel2;
        private PanelControl pnl_Register;
        private TextEdit tb_NewEmail;
        private TextEdit tb_FullName;
        private TextEdit tb_NewPassword;
        private TextEdit tb_NewUsername;
        private SimpleButton bt_CreateNew;
        private LabelControl lb_UserType;
        private LabelControl lb_Fullname;
        private LabelControl lb_NewPassword;
        private LabelControl lb_UserName;
        private PanelControl pnl_LoginRegister;
        private LabelControl labelControl7;
        private TextEdit tb_RetypePassword;
        private LabelControl lb_NewEmail;
        private TextEdit tb_InstituitionName;
        private LabelControl lb_Instituition;
        private RadioGroup radioGroup1;
        private RichTextBox lb_ErrorReport;
        private SimpleButton bt_LoginBak;
        private SimpleButton bt_CheckLinks;
        private FlowLayoutPanel tbpnl_SiteFiles;

        /// <summary>
        /// Releases the designer's component container, which holds the update controller, before
        /// the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control and wires the events. AllowDrop on the form is what
        /// lets the drag handlers fire; the tab pages are added in the order Titles, Pen Files,
        /// Your Files, which gives the indexes 0, 1 and 2 used by bt_FilesOnPenClick. The progress
        /// bar, status labels, delete button and link-check button start hidden, and the radio
        /// items carry the values "8", "6" and "7" read at registration.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmManger));
            this.labelControl1 = new LabelControl();
            this.lb_PenStatus = new LabelControl();
            this.lb_Update = new LabelControl();
            this.splitContainerControl1 = new SplitContainerControl();
            this.bt_CheckLinks = new SimpleButton();
            this.bt_DeleteButton = new SimpleButton();
            this.btDownloadFiles = new SimpleButton();
            this.mr_Titles = new MRUEdit();
            this.btShowAll = new SimpleButton();
            this.bt_CustomSearch = new SimpleButton();
            this.cb_Languages = new ComboBoxEdit();
            this.labelControl3 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.p_PenArea = new PanelControl();
            this.img_PenConnected = new PictureEdit();
            this.tabPenMainControl = new XtraTabControl();
            this.tabTitles = new XtraTabPage();
            this.pnlTitlesDisplay = new PanelControl();
            this.tbpnl_SiteFiles = new FlowLayoutPanel();
            this.tabPenFiles = new XtraTabPage();
            this.pnl_PenFiles = new PanelControl();
            this.tbpnl_PenFiles = new TableLayoutPanel();
            this.xtraTabPage1 = new XtraTabPage();
            this.pnlYourFiles = new PanelControl();
            this.tbpnl_YourFiles = new FlowLayoutPanel();
            this.statusStrip1 = new StatusStrip();
            this.toolStripProgressBar2 = new ToolStripProgressBar();
            this.toolStripStatusLabel3 = new ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new ToolStripStatusLabel();
            this.lb_UpdateCheck = new LinkLabel();
            this.pnl_Main = new PanelControl();
            this.pnl_Login = new PanelControl();
            this.pnl_LoginRegister = new PanelControl();
            this.pnl_LoginMain = new PanelControl();
            this.linkLabel2 = new LinkLabel();
            this.labelControl4 = new LabelControl();
            this.labelControl5 = new LabelControl();
            this.lb_LoginStatus = new LabelControl();
            this.labelControl6 = new LabelControl();
            this.tb_USerName = new TextEdit();
            this.ll_Forgot = new LinkLabel();
            this.tb_Password = new TextEdit();
            this.btLogin = new SimpleButton();
            this.pnl_Register = new PanelControl();
            this.bt_LoginBak = new SimpleButton();
            this.lb_ErrorReport = new RichTextBox();
            this.tb_InstituitionName = new TextEdit();
            this.lb_Instituition = new LabelControl();
            this.radioGroup1 = new RadioGroup();
            this.lb_NewEmail = new LabelControl();
            this.tb_RetypePassword = new TextEdit();
            this.labelControl7 = new LabelControl();
            this.lb_UserType = new LabelControl();
            this.lb_Fullname = new LabelControl();
            this.lb_NewPassword = new LabelControl();
            this.lb_UserName = new LabelControl();
            this.tb_NewEmail = new TextEdit();
            this.tb_FullName = new TextEdit();
            this.tb_NewPassword = new TextEdit();
            this.tb_NewUsername = new TextEdit();
            this.bt_CreateNew = new SimpleButton();
            this.ll_Register = new LinkLabel();
            this.pictureEdit1 = new PictureEdit();
            this.updateController1 = new Kjs.AppLife.Update.Controller.UpdateController(this.components);
            this.linkSupport = new LinkLabel();
            this.btCantLogin = new LinkLabel();
            this.linkLabel1 = new LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mr_Titles.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Languages.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.p_PenArea)).BeginInit();
            this.p_PenArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img_PenConnected.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabPenMainControl)).BeginInit();
            this.tabPenMainControl.SuspendLayout();
            this.tabTitles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTitlesDisplay)).BeginInit();
            this.pnlTitlesDisplay.SuspendLayout();
            this.tabPenFiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnl_PenFiles)).BeginInit();
            this.pnl_PenFiles.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlYourFiles)).BeginInit();
            this.pnlYourFiles.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnl_Main)).BeginInit();
            this.pnl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnl_Login)).BeginInit();
            this.pnl_Login.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnl_LoginRegister)).BeginInit();
            this.pnl_LoginRegister.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnl_LoginMain)).BeginInit();
            this.pnl_LoginMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_USerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_Password.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnl_Register)).BeginInit();
            this.pnl_Register.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_InstituitionName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_RetypePassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_NewEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_FullName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_NewPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_NewUsername.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.labelControl1.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.labelControl1.Location = new Point(6, 14);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(61, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Pen Status";
            // 
            // lb_PenStatus
            // 
            this.lb_PenStatus.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lb_PenStatus.Location = new Point(74, 15);
            this.lb_PenStatus.Name = "lb_PenStatus";
            this.lb_PenStatus.Size = new Size(72, 13);
            this.lb_PenStatus.TabIndex = 1;
            this.lb_PenStatus.Text = "Not Connected";
            // 
            // lb_Update
            // 
            this.lb_Update.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lb_Update.Location = new Point(12, 75);
            this.lb_Update.Name = "lb_Update";
            this.lb_Update.Size = new Size(0, 13);
            this.lb_Update.TabIndex = 6;
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = DockStyle.Fill;
            this.splitContainerControl1.Location = new Point(2, 2);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.bt_CheckLinks);
            this.splitContainerControl1.Panel1.Controls.Add(this.bt_DeleteButton);
            this.splitContainerControl1.Panel1.Controls.Add(this.btDownloadFiles);
            this.splitContainerControl1.Panel1.Controls.Add(this.mr_Titles);
            this.splitContainerControl1.Panel1.Controls.Add(this.btShowAll);
            this.splitContainerControl1.Panel1.Controls.Add(this.bt_CustomSearch);
            this.splitContainerControl1.Panel1.Controls.Add(this.cb_Languages);
            this.splitContainerControl1.Panel1.Controls.Add(this.labelControl3);
            this.splitContainerControl1.Panel1.Controls.Add(this.labelControl2);
            this.splitContainerControl1.Panel1.Controls.Add(this.p_PenArea);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.tabPenMainControl);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new Size(773, 561);
            this.splitContainerControl1.SplitterPosition = 203;
            this.splitContainerControl1.TabIndex = 7;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // bt_CheckLinks
            // 
            this.bt_CheckLinks.Location = new Point(17, 236);
            this.bt_CheckLinks.Name = "bt_CheckLinks";
            this.bt_CheckLinks.Size = new Size(135, 23);
            this.bt_CheckLinks.TabIndex = 16;
            this.bt_CheckLinks.Text = "Check";
            this.bt_CheckLinks.Visible = false;
            this.bt_CheckLinks.Click += new System.EventHandler(this.bt_CheckLinks_Click);
            // 
            // bt_DeleteButton
            // 
            this.bt_DeleteButton.Location = new Point(16, 206);
            this.bt_DeleteButton.Name = "bt_DeleteButton";
            this.bt_DeleteButton.Size = new Size(136, 23);
            this.bt_DeleteButton.TabIndex = 15;
            this.bt_DeleteButton.Text = "Delete Seleted Files";
            this.bt_DeleteButton.Visible = false;
            this.bt_DeleteButton.Click += new System.EventHandler(this.bt_DeleteButton_Click);
            // 
            // btDownloadFiles
            // 
            this.btDownloadFiles.Location = new Point(14, 173);
            this.btDownloadFiles.Name = "btDownloadFiles";
            this.btDownloadFiles.Size = new Size(136, 23);
            this.btDownloadFiles.TabIndex = 1;
            this.btDownloadFiles.Text = "Download Selected Files";
            this.btDownloadFiles.Click += new System.EventHandler(this.btDownloadFiles_Click);
            // 
            // mr_Titles
            // 
            this.mr_Titles.Location = new Point(12, 33);
            this.mr_Titles.Name = "mr_Titles";
            this.mr_Titles.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mr_Titles.Properties.Sorted = true;
            this.mr_Titles.Size = new Size(137, 20);
            this.mr_Titles.TabIndex = 14;
            // 
            // btShowAll
            // 
            this.btShowAll.Location = new Point(13, 144);
            this.btShowAll.Name = "btShowAll";
            this.btShowAll.Size = new Size(136, 23);
            this.btShowAll.TabIndex = 12;
            this.btShowAll.Text = "Show All Files";
            this.btShowAll.Click += new System.EventHandler(this.btShowAll_Click);
            // 
            // bt_CustomSearch
            // 
            this.bt_CustomSearch.Location = new Point(13, 115);
            this.bt_CustomSearch.Name = "bt_CustomSearch";
            this.bt_CustomSearch.Size = new Size(136, 23);
            this.bt_CustomSearch.TabIndex = 11;
            this.bt_CustomSearch.Text = "Search";
            this.bt_CustomSearch.Click += new System.EventHandler(this.bt_CustomSearch_Click);
            // 
            // cb_Languages
            // 
            this.cb_Languages.Location = new Point(12, 88);
            this.cb_Languages.Name = "cb_Languages";
            this.cb_Languages.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cb_Languages.Size = new Size(172, 20);
            this.cb_Languages.TabIndex = 10;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3.Location = new Point(12, 68);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(97, 14);
            this.labelControl3.TabIndex = 9;
            this.labelControl3.Text = "Choose Language";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Location = new Point(12, 12);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(58, 14);
            this.labelControl2.TabIndex = 7;
            this.labelControl2.Text = "Enter Title";
            // 
            // p_PenArea
            // 
            this.p_PenArea.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.p_PenArea.Controls.Add(this.labelControl1);
            this.p_PenArea.Controls.Add(this.img_PenConnected);
            this.p_PenArea.Controls.Add(this.lb_PenStatus);
            this.p_PenArea.Controls.Add(this.lb_Update);
            this.p_PenArea.Location = new Point(2, 437);
            this.p_PenArea.Name = "p_PenArea";
            this.p_PenArea.Size = new Size(194, 100);
            this.p_PenArea.TabIndex = 13;
            // 
            // img_PenConnected
            // 
            this.img_PenConnected.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.img_PenConnected.EditValue = global::Free_File_Manger.Properties.Resources.cross_pen;
            this.img_PenConnected.Location = new Point(3, 33);
            this.img_PenConnected.Name = "img_PenConnected";
            this.img_PenConnected.Properties.Appearance.BackColor = Color.Transparent;
            this.img_PenConnected.Properties.Appearance.Options.UseBackColor = true;
            this.img_PenConnected.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.img_PenConnected.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.img_PenConnected.Size = new Size(174, 59);
            this.img_PenConnected.TabIndex = 2;
            // 
            // tabPenMainControl
            // 
            this.tabPenMainControl.Appearance.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tabPenMainControl.Appearance.Options.UseFont = true;
            serializableAppearanceObject1.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            serializableAppearanceObject1.Options.UseFont = true;
            this.tabPenMainControl.CustomHeaderButtons.AddRange(new DevExpress.XtraTab.Buttons.CustomHeaderButton[] {
            new DevExpress.XtraTab.Buttons.CustomHeaderButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "Titles", -1, true, true, DevExpress.XtraEditors.ImageLocation.MiddleLeft, null, serializableAppearanceObject1, "", null, null, true)});
            this.tabPenMainControl.Dock = DockStyle.Fill;
            this.tabPenMainControl.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tabPenMainControl.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
            this.tabPenMainControl.Location = new Point(0, 0);
            this.tabPenMainControl.Name = "tabPenMainControl";
            this.tabPenMainControl.SelectedTabPage = this.tabTitles;
            this.tabPenMainControl.ShowHeaderFocus = DefaultBoolean.True;
            this.tabPenMainControl.ShowTabHeader = DefaultBoolean.True;
            this.tabPenMainControl.Size = new Size(565, 561);
            this.tabPenMainControl.TabIndex = 2;
            this.tabPenMainControl.TabPages.AddRange(new XtraTabPage[] {
            this.tabTitles,
            this.tabPenFiles,
            this.xtraTabPage1});
            this.tabPenMainControl.Click += new System.EventHandler(this.bt_FilesOnPenClick);
            // 
            // tabTitles
            // 
            this.tabTitles.Appearance.Header.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.tabTitles.Appearance.Header.Options.UseFont = true;
            this.tabTitles.Controls.Add(this.pnlTitlesDisplay);
            this.tabTitles.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tabTitles.Name = "tabTitles";
            this.tabTitles.Size = new Size(559, 530);
            this.tabTitles.Text = "Titles";
            // 
            // pnlTitlesDisplay
            // 
            this.pnlTitlesDisplay.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnlTitlesDisplay.Controls.Add(this.tbpnl_SiteFiles);
            this.pnlTitlesDisplay.Location = new Point(0, 0);
            this.pnlTitlesDisplay.Name = "pnlTitlesDisplay";
            this.pnlTitlesDisplay.ScrollBarSmallChange = 9;
            this.pnlTitlesDisplay.Size = new Size(711, 158);
            this.pnlTitlesDisplay.TabIndex = 0;
            // 
            // tbpnl_SiteFiles
            // 
            this.tbpnl_SiteFiles.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.tbpnl_SiteFiles.AutoScroll = true;
            this.tbpnl_SiteFiles.AutoSize = true;
            this.tbpnl_SiteFiles.Location = new Point(5, 5);
            this.tbpnl_SiteFiles.Name = "tbpnl_SiteFiles";
            this.tbpnl_SiteFiles.Size = new Size(526, 147);
            this.tbpnl_SiteFiles.TabIndex = 0;
            // 
            // tabPenFiles
            // 
            this.tabPenFiles.Appearance.Header.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.tabPenFiles.Appearance.Header.Options.UseFont = true;
            this.tabPenFiles.Controls.Add(this.pnl_PenFiles);
            this.tabPenFiles.Name = "tabPenFiles";
            this.tabPenFiles.Size = new Size(559, 530);
            this.tabPenFiles.Text = "Pen Files";
            // 
            // pnl_PenFiles
            // 
            this.pnl_PenFiles.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.pnl_PenFiles.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnl_PenFiles.Controls.Add(this.tbpnl_PenFiles);
            this.pnl_PenFiles.Location = new Point(0, 0);
            this.pnl_PenFiles.Name = "pnl_PenFiles";
            this.pnl_PenFiles.Size = new Size(831, 220);
            this.pnl_PenFiles.TabIndex = 1;
            // 
            // tbpnl_PenFiles
            // 
            this.tbpnl_PenFiles.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.tbpnl_PenFiles.AutoScroll = true;
            this.tbpnl_PenFiles.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tbpnl_PenFiles.ColumnCount = 1;
            this.tbpnl_PenFiles.ColumnStyles.Add(new ColumnStyle());
            this.tbpnl_PenFiles.Location = new Point(2, 2);
            this.tbpnl_PenFiles.Name = "tbpnl_PenFiles";
            this.tbpnl_PenFiles.RowCount = 1;
            this.tbpnl_PenFiles.RowStyles.Add(new RowStyle());
            this.tbpnl_PenFiles.RowStyles.Add(new RowStyle(SizeType.Absolute, 213F));
            this.tbpnl_PenFiles.Size = new Size(822, 213);
            this.tbpnl_PenFiles.TabIndex = 1;
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.pnlYourFiles);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new Size(559, 530);
            this.xtraTabPage1.Text = "Your Files";
            // 
            // pnlYourFiles
            // 
            this.pnlYourFiles.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnlYourFiles.Controls.Add(this.tbpnl_YourFiles);
            this.pnlYourFiles.Dock = DockStyle.Fill;
            this.pnlYourFiles.Location = new Point(0, 0);
            this.pnlYourFiles.Name = "pnlYourFiles";
            this.pnlYourFiles.Size = new Size(559, 530);
            this.pnlYourFiles.TabIndex = 2;
            // 
            // tbpnl_YourFiles
            // 
            this.tbpnl_YourFiles.Dock = DockStyle.Fill;
            this.tbpnl_YourFiles.Location = new Point(2, 2);
            this.tbpnl_YourFiles.Name = "tbpnl_YourFiles";
            this.tbpnl_YourFiles.Size = new Size(555, 526);
            this.tbpnl_YourFiles.TabIndex = 0;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripProgressBar2,
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel4});
            this.statusStrip1.Location = new Point(0, 543);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(777, 22);
            this.statusStrip1.TabIndex = 8;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripProgressBar2
            // 
            this.toolStripProgressBar2.Name = "toolStripProgressBar2";
            this.toolStripProgressBar2.Overflow = ToolStripItemOverflow.Never;
            this.toolStripProgressBar2.Size = new Size(100, 16);
            this.toolStripProgressBar2.Visible = false;
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new Size(118, 17);
            this.toolStripStatusLabel3.Text = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Visible = false;
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new Size(118, 17);
            this.toolStripStatusLabel4.Text = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Visible = false;
            // 
            // lb_UpdateCheck
            // 
            this.lb_UpdateCheck.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lb_UpdateCheck.AutoSize = true;
            this.lb_UpdateCheck.BackColor = Color.Transparent;
            this.lb_UpdateCheck.Location = new Point(665, 552);
            this.lb_UpdateCheck.Name = "lb_UpdateCheck";
            this.lb_UpdateCheck.Size = new Size(98, 13);
            this.lb_UpdateCheck.TabIndex = 14;
            this.lb_UpdateCheck.TabStop = true;
            this.lb_UpdateCheck.Text = "Check For Updates";
            this.lb_UpdateCheck.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lb_UpdateCheck_LinkClicked);
            // 
            // pnl_Main
            // 
            this.pnl_Main.Controls.Add(this.splitContainerControl1);
            this.pnl_Main.Dock = DockStyle.Fill;
            this.pnl_Main.Location = new Point(0, 0);
            this.pnl_Main.Name = "pnl_Main";
            this.pnl_Main.Size = new Size(777, 565);
            this.pnl_Main.TabIndex = 15;
            // 
            // pnl_Login
            // 
            this.pnl_Login.Controls.Add(this.pnl_LoginRegister);
            this.pnl_Login.Controls.Add(this.pictureEdit1);
            this.pnl_Login.Dock = DockStyle.Fill;
            this.pnl_Login.Location = new Point(0, 0);
            this.pnl_Login.Name = "pnl_Login";
            this.pnl_Login.Size = new Size(777, 565);
            this.pnl_Login.TabIndex = 16;
            // 
            // pnl_LoginRegister
            // 
            this.pnl_LoginRegister.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.pnl_LoginRegister.Controls.Add(this.pnl_LoginMain);
            this.pnl_LoginRegister.Controls.Add(this.pnl_Register);
            this.pnl_LoginRegister.Location = new Point(4, 5);
            this.pnl_LoginRegister.Name = "pnl_LoginRegister";
            this.pnl_LoginRegister.Size = new Size(769, 430);
            this.pnl_LoginRegister.TabIndex = 12;
            // 
            // pnl_LoginMain
            // 
            this.pnl_LoginMain.Controls.Add(this.linkLabel2);
            this.pnl_LoginMain.Controls.Add(this.labelControl4);
            this.pnl_LoginMain.Controls.Add(this.labelControl5);
            this.pnl_LoginMain.Controls.Add(this.lb_LoginStatus);
            this.pnl_LoginMain.Controls.Add(this.labelControl6);
            this.pnl_LoginMain.Controls.Add(this.tb_USerName);
            this.pnl_LoginMain.Controls.Add(this.ll_Forgot);
            this.pnl_LoginMain.Controls.Add(this.tb_Password);
            this.pnl_LoginMain.Controls.Add(this.btLogin);
            this.pnl_LoginMain.Dock = DockStyle.Fill;
            this.pnl_LoginMain.Location = new Point(2, 2);
            this.pnl_LoginMain.Name = "pnl_LoginMain";
            this.pnl_LoginMain.Size = new Size(765, 426);
            this.pnl_LoginMain.TabIndex = 10;
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Font = new Font("Segoe Print", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel2.Location = new Point(327, 176);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new Size(199, 21);
            this.linkLabel2.TabIndex = 9;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "New User? Register Here Free !";
            this.linkLabel2.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new Font("Segoe Print", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelControl4.Location = new Point(5, 10);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new Size(254, 47);
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = "Login To FreeLINK";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new Font("Segoe Print", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelControl5.Location = new Point(105, 84);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new Size(67, 23);
            this.labelControl5.TabIndex = 1;
            this.labelControl5.Text = "Username";
            this.labelControl5.Click += new System.EventHandler(this.labelControl5_Click);
            // 
            // lb_LoginStatus
            // 
            this.lb_LoginStatus.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.lb_LoginStatus.Appearance.ForeColor = Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lb_LoginStatus.Location = new Point(188, 147);
            this.lb_LoginStatus.Name = "lb_LoginStatus";
            this.lb_LoginStatus.Size = new Size(170, 13);
            this.lb_LoginStatus.TabIndex = 8;
            this.lb_LoginStatus.Text = "Wrong Username or Password";
            this.lb_LoginStatus.Visible = false;
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new Font("Segoe Print", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelControl6.Location = new Point(105, 116);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new Size(63, 23);
            this.labelControl6.TabIndex = 2;
            this.labelControl6.Text = "Password";
            // 
            // tb_USerName
            // 
            this.tb_USerName.EditValue = "";
            this.tb_USerName.Location = new Point(188, 81);
            this.tb_USerName.Name = "tb_USerName";
            this.tb_USerName.Size = new Size(182, 20);
            this.tb_USerName.TabIndex = 3;
            // 
            // ll_Forgot
            // 
            this.ll_Forgot.AutoSize = true;
            this.ll_Forgot.Font = new Font("Segoe Print", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ll_Forgot.Location = new Point(169, 176);
            this.ll_Forgot.Name = "ll_Forgot";
            this.ll_Forgot.Size = new Size(112, 21);
            this.ll_Forgot.TabIndex = 6;
            this.ll_Forgot.TabStop = true;
            this.ll_Forgot.Text = "Forgot Password";
            this.ll_Forgot.LinkClicked += new LinkLabelLinkClickedEventHandler(this.ll_Forgot_LinkClicked);
            // 
            // tb_Password
            // 
            this.tb_Password.EditValue = "";
            this.tb_Password.Location = new Point(187, 112);
            this.tb_Password.Name = "tb_Password";
            this.tb_Password.Properties.UseSystemPasswordChar = true;
            this.tb_Password.Size = new Size(182, 20);
            this.tb_Password.TabIndex = 4;
            this.tb_Password.KeyUp += new KeyEventHandler(this.tb_Password_KeyUp);
            // 
            // btLogin
            // 
            this.btLogin.Appearance.Font = new Font("Segoe Print", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btLogin.Appearance.Options.UseFont = true;
            this.btLogin.Location = new Point(404, 109);
            this.btLogin.Name = "btLogin";
            this.btLogin.Size = new Size(75, 23);
            this.btLogin.TabIndex = 5;
            this.btLogin.Text = "Login";
            this.btLogin.Click += new System.EventHandler(this.btLogin_Click);
            // 
            // pnl_Register
            // 
            this.pnl_Register.Controls.Add(this.bt_LoginBak);
            this.pnl_Register.Controls.Add(this.lb_ErrorReport);
            this.pnl_Register.Controls.Add(this.tb_InstituitionName);
            this.pnl_Register.Controls.Add(this.lb_Instituition);
            this.pnl_Register.Controls.Add(this.radioGroup1);
            this.pnl_Register.Controls.Add(this.lb_NewEmail);
            this.pnl_Register.Controls.Add(this.tb_RetypePassword);
            this.pnl_Register.Controls.Add(this.labelControl7);
            this.pnl_Register.Controls.Add(this.lb_UserType);
            this.pnl_Register.Controls.Add(this.lb_Fullname);
            this.pnl_Register.Controls.Add(this.lb_NewPassword);
            this.pnl_Register.Controls.Add(this.lb_UserName);
            this.pnl_Register.Controls.Add(this.tb_NewEmail);
            this.pnl_Register.Controls.Add(this.tb_FullName);
            this.pnl_Register.Controls.Add(this.tb_NewPassword);
            this.pnl_Register.Controls.Add(this.tb_NewUsername);
            this.pnl_Register.Controls.Add(this.bt_CreateNew);
            this.pnl_Register.Controls.Add(this.ll_Register);
            this.pnl_Register.Dock = DockStyle.Fill;
            this.pnl_Register.Location = new Point(2, 2);
            this.pnl_Register.Name = "pnl_Register";
            this.pnl_Register.Size = new Size(765, 426);
            this.pnl_Register.TabIndex = 11;
            this.pnl_Register.Paint += new PaintEventHandler(this.pnl_Register_Paint);
            // 
            // bt_LoginBak
            // 
            this.bt_LoginBak.Appearance.Font = new Font("Segoe Print", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bt_LoginBak.Appearance.Options.UseFont = true;
            this.bt_LoginBak.Location = new Point(112, 227);
            this.bt_LoginBak.Name = "bt_LoginBak";
            this.bt_LoginBak.Size = new Size(87, 23);
            this.bt_LoginBak.TabIndex = 28;
            this.bt_LoginBak.Text = "Cancel";
            this.bt_LoginBak.Click += new System.EventHandler(this.bt_LoginBak_Click);
            // 
            // lb_ErrorReport
            // 
            this.lb_ErrorReport.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lb_ErrorReport.Location = new Point(311, 64);
            this.lb_ErrorReport.Name = "lb_ErrorReport";
            this.lb_ErrorReport.Size = new Size(254, 68);
            this.lb_ErrorReport.TabIndex = 27;
            this.lb_ErrorReport.Text = "";
            this.lb_ErrorReport.Visible = false;
            // 
            // tb_InstituitionName
            // 
            this.tb_InstituitionName.Location = new Point(368, 193);
            this.tb_InstituitionName.Name = "tb_InstituitionName";
            this.tb_InstituitionName.Properties.Appearance.Font = new Font("Segoe Print", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tb_InstituitionName.Properties.Appearance.Options.UseFont = true;
            this.tb_InstituitionName.Properties.NullValuePrompt = "Enter Your Instituition Name";
            this.tb_InstituitionName.Size = new Size(211, 28);
            this.tb_InstituitionName.TabIndex = 26;
            this.tb_InstituitionName.Visible = false;
            // 
            // lb_Instituition
            // 
            this.lb_Instituition.Appearance.Font = new Font("Segoe Print", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lb_Instituition.Location = new Point(368, 168);
            this.lb_Instituition.Name = "lb_Instituition";
            this.lb_Instituition.Size = new Size(117, 21);
            this.lb_Instituition.TabIndex = 25;
            this.lb_Instituition.Text = "Instituition Name *";
            this.lb_Instituition.Visible = false;
            // 
            // radioGroup1
            // 
            this.radioGroup1.EditValue = "8";
            this.radioGroup1.Location = new Point(112, 192);
            this.radioGroup1.Name = "radioGroup1";
            this.radioGroup1.Properties.Appearance.BackColor = Color.Transparent;
            this.radioGroup1.Properties.Appearance.Font = new Font("Segoe Print", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.radioGroup1.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup1.Properties.Appearance.Options.UseFont = true;
            this.radioGroup1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("8", "Individual"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("6", "School"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("7", "Nursery")});
            this.radioGroup1.Size = new Size(238, 29);
            this.radioGroup1.TabIndex = 24;
            this.radioGroup1.SelectedIndexChanged += new System.EventHandler(this.radioGroup1_SelectedIndexChanged);
            // 
            // lb_NewEmail
            // 
            this.lb_NewEmail.Appearance.Font = new Font("Segoe Print", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lb_NewEmail.Location = new Point(13, 141);
            this.lb_NewEmail.Name = "lb_NewEmail";
            this.lb_NewEmail.Size = new Size(96, 21);
            this.lb_NewEmail.TabIndex = 23;
            this.lb_NewEmail.Text = "Email Address *";
            // 
            // tb_RetypePassword
            // 
            this.tb_RetypePassword.EditValue = "";
            this.tb_RetypePassword.Location = new Point(113, 111);
            this.tb_RetypePassword.Name = "tb_RetypePassword";
            this.tb_RetypePassword.Properties.AllowNullInput = DefaultBoolean.False;
            this.tb_RetypePassword.Properties.NullText = "Retype Password";
            this.tb_RetypePassword.Properties.NullValuePrompt = "Retype Password";
            this.tb_RetypePassword.Properties.NullValuePromptShowForEmptyValue = true;
            this.tb_RetypePassword.Properties.UseSystemPasswordChar = true;
            this.tb_RetypePassword.Size = new Size(157, 20);
            this.tb_RetypePassword.TabIndex = 3;
            this.tb_RetypePassword.Leave += new System.EventHandler(this.tb_RetypePassword_Leave);
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new Font("Segoe Print", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelControl7.Location = new Point(5, 5);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new Size(109, 47);
            this.labelControl7.TabIndex = 20;
            this.labelControl7.Text = "Register";
            // 
            // lb_UserType
            // 
            this.lb_UserType.Appearance.Font = new Font("Segoe Print", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lb_UserType.Location = new Point(11, 196);
            this.lb_UserType.Name = "lb_UserType";
            this.lb_UserType.Size = new Size(60, 21);
            this.lb_UserType.TabIndex = 16;
            this.lb_UserType.Text = "User Type";
            // 
            // lb_Fullname
            // 
            this.lb_Fullname.Appearance.Font = new Font("Segoe Print", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lb_Fullname.Location = new Point(11, 168);
            this.lb_Fullname.Name = "lb_Fullname";
            this.lb_Fullname.Size = new Size(71, 21);
            this.lb_Fullname.TabIndex = 15;
            this.lb_Fullname.Text = "Full Name *";
            // 
            // lb_NewPassword
            // 
            this.lb_NewPassword.Appearance.Font = new Font("Segoe Print", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lb_NewPassword.Location = new Point(11, 91);
            this.lb_NewPassword.Name = "lb_NewPassword";
            this.lb_NewPassword.Size = new Size(68, 21);
            this.lb_NewPassword.TabIndex = 14;
            this.lb_NewPassword.Text = "Password *";
            // 
            // lb_UserName
            // 
            this.lb_UserName.Appearance.Font = new Font("Segoe Print", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lb_UserName.Location = new Point(11, 65);
            this.lb_UserName.Name = "lb_UserName";
            this.lb_UserName.Size = new Size(70, 21);
            this.lb_UserName.TabIndex = 13;
            this.lb_UserName.Text = "Username *";
            // 
            // tb_NewEmail
            // 
            this.tb_NewEmail.Location = new Point(112, 138);
            this.tb_NewEmail.Name = "tb_NewEmail";
            this.tb_NewEmail.Properties.Mask.EditMask = "[a-zA-Z0-9_\\-\\.]+@[a-zA-Z0-9_\\-\\.]+\\.[a-zA-Z]{2,5}";
            this.tb_NewEmail.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.tb_NewEmail.Properties.NullValuePrompt = "Enter your Email Address";
            this.tb_NewEmail.Properties.NullValuePromptShowForEmptyValue = true;
            this.tb_NewEmail.Size = new Size(157, 20);
            this.tb_NewEmail.TabIndex = 4;
            // 
            // tb_FullName
            // 
            this.tb_FullName.Location = new Point(112, 166);
            this.tb_FullName.Name = "tb_FullName";
            this.tb_FullName.Properties.NullValuePrompt = "Enter Full Name";
            this.tb_FullName.Size = new Size(157, 20);
            this.tb_FullName.TabIndex = 5;
            // 
            // tb_NewPassword
            // 
            this.tb_NewPassword.EditValue = "";
            this.tb_NewPassword.Location = new Point(112, 88);
            this.tb_NewPassword.Name = "tb_NewPassword";
            this.tb_NewPassword.Properties.AllowNullInput = DefaultBoolean.False;
            this.tb_NewPassword.Properties.NullText = "Password";
            this.tb_NewPassword.Properties.NullValuePrompt = "Enter Password";
            this.tb_NewPassword.Properties.NullValuePromptShowForEmptyValue = true;
            this.tb_NewPassword.Properties.UseSystemPasswordChar = true;
            this.tb_NewPassword.Size = new Size(157, 20);
            this.tb_NewPassword.TabIndex = 2;
            // 
            // tb_NewUsername
            // 
            this.tb_NewUsername.Location = new Point(112, 62);
            this.tb_NewUsername.Name = "tb_NewUsername";
            this.tb_NewUsername.Properties.AllowNullInput = DefaultBoolean.False;
            this.tb_NewUsername.Properties.NullValuePrompt = "Enter Username";
            this.tb_NewUsername.Properties.NullValuePromptShowForEmptyValue = true;
            this.tb_NewUsername.Size = new Size(157, 20);
            this.tb_NewUsername.TabIndex = 1;
            // 
            // bt_CreateNew
            // 
            this.bt_CreateNew.Appearance.Font = new Font("Segoe Print", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bt_CreateNew.Appearance.Options.UseFont = true;
            this.bt_CreateNew.Location = new Point(208, 227);
            this.bt_CreateNew.Name = "bt_CreateNew";
            this.bt_CreateNew.Size = new Size(150, 23);
            this.bt_CreateNew.TabIndex = 9;
            this.bt_CreateNew.Text = "Complete Registration";
            this.bt_CreateNew.Click += new System.EventHandler(this.bt_CreateNew_Click);
            // 
            // ll_Register
            // 
            this.ll_Register.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.ll_Register.AutoSize = true;
            this.ll_Register.Font = new Font("Segoe Print", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ll_Register.Location = new Point(644, 227);
            this.ll_Register.Name = "ll_Register";
            this.ll_Register.Size = new Size(113, 21);
            this.ll_Register.TabIndex = 7;
            this.ll_Register.TabStop = true;
            this.ll_Register.Text = "Web Registration";
            this.ll_Register.LinkClicked += new LinkLabelLinkClickedEventHandler(this.ll_Register_LinkClicked);
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.pictureEdit1.EditValue = global::Free_File_Manger.Properties.Resources.bottom1;
            this.pictureEdit1.Location = new Point(2, 441);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureEdit1.Size = new Size(767, 121);
            this.pictureEdit1.TabIndex = 9;
            // 
            // updateController1
            // 
            this.updateController1.BypassProxyOnLocal = true;
            // 
            // linkSupport
            // 
            this.linkSupport.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.linkSupport.AutoSize = true;
            this.linkSupport.BackColor = Color.Transparent;
            this.linkSupport.Location = new Point(614, 552);
            this.linkSupport.Name = "linkSupport";
            this.linkSupport.Size = new Size(45, 13);
            this.linkSupport.TabIndex = 16;
            this.linkSupport.TabStop = true;
            this.linkSupport.Text = "Support";
            this.linkSupport.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkSupport_LinkClicked);
            // 
            // btCantLogin
            // 
            this.btCantLogin.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btCantLogin.AutoSize = true;
            this.btCantLogin.BackColor = Color.Transparent;
            this.btCantLogin.Location = new Point(550, 552);
            this.btCantLogin.Name = "btCantLogin";
            this.btCantLogin.Size = new Size(60, 13);
            this.btCantLogin.TabIndex = 17;
            this.btCantLogin.TabStop = true;
            this.btCantLogin.Text = "Can't Login";
            this.btCantLogin.LinkClicked += new LinkLabelLinkClickedEventHandler(this.btCantLogin_LinkClicked);
            // 
            // linkLabel1
            // 
            this.linkLabel1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.BackColor = Color.Transparent;
            this.linkLabel1.Location = new Point(435, 552);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new Size(109, 13);
            this.linkLabel1.TabIndex = 18;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "How to Use FreeLINK";
            this.linkLabel1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // frmManger
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(777, 565);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.btCantLogin);
            this.Controls.Add(this.linkSupport);
            this.Controls.Add(this.lb_UpdateCheck);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.pnl_Main);
            this.Controls.Add(this.pnl_Login);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmManger";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FreeLINK-US";
            this.Load += new System.EventHandler(this.frmManger_Load);
            this.DragDrop += new DragEventHandler(this.frmManger_DragDrop);
            this.DragEnter += new DragEventHandler(this.frmManger_DragEnter);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mr_Titles.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Languages.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.p_PenArea)).EndInit();
            this.p_PenArea.ResumeLayout(false);
            this.p_PenArea.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img_PenConnected.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabPenMainControl)).EndInit();
            this.tabPenMainControl.ResumeLayout(false);
            this.tabTitles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlTitlesDisplay)).EndInit();
            this.pnlTitlesDisplay.ResumeLayout(false);
            this.pnlTitlesDisplay.PerformLayout();
            this.tabPenFiles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnl_PenFiles)).EndInit();
            this.pnl_PenFiles.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlYourFiles)).EndInit();
            this.pnlYourFiles.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnl_Main)).EndInit();
            this.pnl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnl_Login)).EndInit();
            this.pnl_Login.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnl_LoginRegister)).EndInit();
            this.pnl_LoginRegister.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnl_LoginMain)).EndInit();
            this.pnl_LoginMain.ResumeLayout(false);
            this.pnl_LoginMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_USerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_Password.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnl_Register)).EndInit();
            this.pnl_Register.ResumeLayout(false);
            this.pnl_Register.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_InstituitionName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_RetypePassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_NewEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_FullName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_NewPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_NewUsername.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
            }
