using System;
using System.Windows.Forms;

namespace OutlookAddIn
{
    /// <summary>
    /// Shows the log lines of LogHelper while it is open.
    /// </summary>
    public partial class DebugConsoleForm : Form
    {
        public DebugConsoleForm()
        {
            InitializeComponent();
        }

        public void AppendLine(string p_line)
        {
            textBoxLog.AppendText(p_line + Environment.NewLine);
        }
    }
}
