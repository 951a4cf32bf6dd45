// Host example, a plain stand-in for Outlook's part and nothing more: it puts a few mails in the
// stand-in's Inbox, starts the add-in, and shows the mails beside the add-in's panel. Selecting
// mails in the list sets the explorer's selection.
using System;
using System.Linq;
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookHost
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Outlook.Application outlookApplication = new Outlook.Application();
            Outlook.Items inboxItems = outlookApplication.Session.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox).Items;
            inboxItems.Add(new Outlook.MailItem { Subject = "Project kick-off", Body = "Meeting on Monday.\r\n#TAG:Work/Project" });
            inboxItems.Add(new Outlook.MailItem { Subject = "Invoice", Body = "The invoice is attached.\r\n#TAG:Work\r\n#TAG:Bills" });
            inboxItems.Add(new Outlook.MailItem { Subject = "Holidays", Body = "See you in August." });

            OutlookAddIn.ThisAddIn addIn = new OutlookAddIn.ThisAddIn();
            addIn.Startup(outlookApplication);

            Outlook.Explorer explorer = outlookApplication.ActiveExplorer();
            ListBox listBoxMail = new ListBox { Dock = DockStyle.Fill, SelectionMode = SelectionMode.MultiExtended, DisplayMember = "Subject" };
            listBoxMail.Items.AddRange(inboxItems.ToArray());
            // Setting the selection raises the explorer's SelectionChange.
            listBoxMail.SelectedIndexChanged += (sender, e) => explorer.Selection = new Outlook.Selection(listBoxMail.SelectedItems.Cast<object>().ToArray());
            // Under the list, the folder that the panel opens and its mails; the list stays the Inbox.
            Label labelFolder = new Label { Dock = DockStyle.Bottom, Height = 150 };
            explorer.FolderSwitch += () => labelFolder.Text = explorer.CurrentFolder.Name + ":\r\n" + string.Join("\r\n", explorer.CurrentFolder.Items.Select(x => x.Subject));

            Form form = new Form { Text = "Outlook host", ClientSize = new System.Drawing.Size(600, 726) };
            addIn.ControlPanel.Dock = DockStyle.Right;
            form.Controls.Add(listBoxMail);
            form.Controls.Add(labelFolder);
            form.Controls.Add(addIn.ControlPanel);
            Application.Run(form);
        }
    }
}
