/*
 * Sends a command with argument lines to a remote controller and shows its reply lines, either
 * through the generated S1274 service client or through a pair of files in a shared folder, chosen
 * by the radio buttons. Connect probes the selected channel and sets m_bConnected. Execute sends
 * the command and appends the reply to the result box, clearing the flag on failure. The timer
 * tick enables or disables the panes from that flag. In file mode Connect must run first, because
 * it builds the file paths that Execute writes to and polls.
 */
namespace SyteMex 
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.ServiceModel;
    using System.Threading;
    using System.Windows.Forms;

    public partial class App : Form
    {
        private Label m_lblStatus;
        private System.Windows.Forms.Timer m_timerRun;
        private TextBox m_txtResult;
        private TextBox m_txtArguments;
        private Button m_btnExecute;
        private GroupBox m_gbExectue;
        private Label m_lblArguments;
        private GroupBox m_gbResult;
        private Label m_lblComand;
        private Button m_btnClearArguments;
        private Button m_btnClearResult;
        private GroupBox m_gbCom;
        private ComboBox m_cbCommand;
        private RadioButton m_rbComFileIo;
        private RadioButton m_rbComService;
        private Button m_btnConnect;
        /// <summary>
        /// Stays null if construction in the constructor threw; the service branches of Connect and
        /// Execute then return without doing anything.
        /// </summary>
        private S1274.S1274Client m_S1274 = null;
        private bool m_bConnected = false;
        private TextBox m_txtComFileIoPath;
        private FolderBrowserDialog m_FolderBrowserDialogComFileIoPath;
        private Button m_btnBrowseComFileIoPath;
        private Label m_lblComFileIoExtension;
        private TextBox m_txtComFileIoExtension;
        /// <summary>
        /// Empty until Connect runs in file mode.
        /// </summary>
        private string m_strFileNameExecute = "";
        private string m_strFileNameResult = "";

        public App()
        {
            try
            {
                // Created before InitializeComponent; a failure only shows a message box and
                // leaves m_S1274 null.
                m_S1274 = new S1274.S1274Client();
            }
            catch(Exception Ex)
            {
                MessageBox.Show(Ex.ToString());
            }
            InitializeComponent();
        }

        private void Connect()
        {
            if (m_rbComFileIo.Checked)
            {
                System.IO.StreamWriter File;

                try
                {
                    // Plain concatenation: folder "C:\CmRc" with extension ".txt" gives
                    // "C:\CmRc\execute.txt" and "C:\CmRc\result.txt"; an empty extension gives
                    // files named just execute and result.
                    m_strFileNameExecute = m_txtComFileIoPath.Text + @"\execute" + m_txtComFileIoExtension.Text;
                    m_strFileNameResult  = m_txtComFileIoPath.Text + @"\result"  + m_txtComFileIoExtension.Text;

                    // Removing any stale result first means a result file seen after the probe
                    // must be a new reply.
                    System.IO.File.Delete(m_strFileNameResult);

                    // If building the paths or the delete throws, the empty catch leaves the
                    // previous flag value in place.
                    m_bConnected = false;

                    File = new System.IO.StreamWriter(m_strFileNameExecute);
                    
                    File.Write("App.Echo;CheckConnection"); 

                    File.Close();

                    // Only one 100 ms wait: a reply slower than that leaves the flag false.
                    Thread.Sleep(100);

                    if (System.IO.File.Exists(m_strFileNameResult))
                    {
                        m_bConnected = true;

                        System.IO.File.Delete(m_strFileNameResult);
                    }
                }
                catch
                {
                }
            }
            else
            {
                if (m_S1274 == null) return;

                try
                {
                    // On any failure the channel is discarded with Abort, which does not wait the
                    // way Close does on a faulted channel, and a fresh client is opened.
                    m_S1274.CheckConnection();
                }
                catch
                {
                    try
                    {
                        m_S1274.Abort(); 
                        m_S1274 = new S1274.S1274Client();
                        m_S1274.Open();
                    }
                    catch( Exception Ex)
                    {
                        MessageBox.Show(Ex.Message + "\n\n" + (Ex.InnerException != null ? Ex.InnerException.Message : ""), "Exception");
                    }
                }

                // Taken from the channel state, so a client that reopens successfully counts as
                // connected even though the check call failed.
                m_bConnected = m_S1274.State == CommunicationState.Opened;
            }
        }

        private void Execute()
        {
            // Blank lines are dropped, so the lines "a", "", "b" send two arguments.
            List<string> Arguments = new List<string>();
            foreach (string strLine in m_txtArguments.Lines)
            {
                if(strLine.Length == 0)
                {
                    continue;
                }

                Arguments.Add(strLine);
            }            

            if (m_rbComFileIo.Checked)
            {
                try
                { 
                    // Wire format is the command, then ";" before each argument, then a newline,
                    // e.g. "Move;10;20\n".
                    System.IO.StreamWriter File = new System.IO.StreamWriter(m_strFileNameExecute);
                    
                    File.Write(m_cbCommand.Text); 

                    foreach (string strArgument in Arguments)
                    {
                        File.Write(";" + strArgument);
                    }

                    File.Write("\n");

                    File.Close();
                }
                catch
                {
                    m_bConnected = false;

                    return;
                }

                // Polls up to 100 times at 10 ms, about one second, blocking the UI thread; an
                // exception, such as a reply file still being written, is swallowed and the next
                // pass reads again.
                for (int nRetry = 0; nRetry < 100; nRetry++)
                {
                    Thread.Sleep(10);

                    try
                    {
                        if (System.IO.File.Exists(m_strFileNameResult))
                        {
                            System.IO.StreamReader File = new System.IO.StreamReader(m_strFileNameResult);

                            String strTextReaded = File.ReadLine();

                            File.Close();
                            
                            // Only the first line of the reply is read; ";" and tab both split
                            // fields, so "OK;1\t2" shows as three result lines.
                            String[] Text = strTextReaded.Split(new char[]{';', '\t'});

                            System.IO.File.Delete(m_strFileNameResult);

                            foreach( String strLine in Text)
                            {
                                m_txtResult.Text += strLine + "\r\n";
                            }
                             
                            m_txtResult.SelectionStart = m_txtResult.TextLength - 1;
                            m_txtResult.ScrollToCaret(); 

                            return;
                        }
                    }
                    catch
                    {
                    }
                }

                // No reply within the polling window; the next timer tick disables the panes.
                m_bConnected = false;
            }
            else
            {
                if (m_S1274 == null) return;

                try
                {
                    List< System.String> Results = m_S1274.Execute(m_cbCommand.Text, Arguments);

                    foreach (String strResult in Results)
                    {
                        m_txtResult.Text += strResult + "\r\n";
                    }

                    // Math.Max keeps SelectionStart at 0 or above when the service returns no
                    // results into an empty box.
                    m_txtResult.SelectionStart = Math.Max(0, m_txtResult.TextLength - 1);
                    m_txtResult.ScrollToCaret();
                }
                catch 
                {
                    // Any service exception marks the link down; Connect must be pressed again to
                    // re-enable the panes.
                    m_bConnected = false;
                }
            }
        }

        private void App_Load(object sender, EventArgs e)
        {
            m_rbComFileIo.Checked = Properties.Settings.Default.bComFileIo;
            m_txtComFileIoPath.Text = Properties.Settings.Default.strComFileIoPath;

            // Relative path, resolved against the working directory; each line becomes one command
            // suggestion, and a missing file throws from the load handler.
            string[] arrCommand = System.IO.File.ReadAllLines(@"SyteMex.Commands.txt");
            foreach(string strCommand in arrCommand)
            {
                m_cbCommand.Items.Add(strCommand);
            }
        }

        private void App_FormClosing(object sender, FormClosingEventArgs e)
        {
            Properties.Settings.Default.bComFileIo = m_rbComFileIo.Checked;
            Properties.Settings.Default.strComFileIoPath = m_txtComFileIoPath.Text;
            Properties.Settings.Default.Save();
        }

        private void m_btnBrowseComFileIoPath_Click(object sender, EventArgs e)
        {
            m_FolderBrowserDialogComFileIoPath.SelectedPath = m_txtComFileIoPath.Text; 

            if (m_FolderBrowserDialogComFileIoPath.ShowDialog() == DialogResult.OK)
                m_txtComFileIoPath.Text = m_FolderBrowserDialogComFileIoPath.SelectedPath;
        }

        private void m_btnConnect_Click(object sender, EventArgs e)
        {
            Connect();
            // The group is enabled here as well as in the tick, so that the combo box can take
            // focus at once.
            if (m_bConnected)
            {
                m_gbExectue.Enabled = true;
                m_cbCommand.Focus();
            }
        }

        private void m_cbCommand_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                // Suppressing the key keeps the Enter from reaching the combo box after Execute
                // runs.
                e.SuppressKeyPress = true;
                Execute();
            }
        }

        private void m_btnExecute_Click(object sender, EventArgs e)
        {
            Execute();
        }

        private void m_btnClearArguments_Click(object sender, EventArgs e)
        {
            m_txtArguments.Clear();
        }

        private void m_btnClearResult_Click(object sender, EventArgs e)
        {
            m_txtResult.Clear();
        }

        private void m_timerRun_Tick(object sender, EventArgs e)
        {
            // Enablement is recomputed on every tick, so a failure in Execute disables both panes
            // on the next tick without any other code touching them.
            m_gbExectue.Enabled = m_bConnected;
            m_gbResult.Enabled = m_bConnected;

            m_btnExecute.Enabled = m_cbCommand.Text.Length > 0;

            if (m_bConnected) m_lblStatus.Text = "Connected";
            else m_lblStatus.Text = "Not Connected";
        }
    }
}
