using Microsoft.Office.Interop.Outlook;

namespace OutlookAddIn
{
    /// <summary>
    /// The add-in's start: Outlook loads it with its Application and shows ControlPanel as its task
    /// pane.
    /// </summary>
    public class ThisAddIn
    {
        private OutlookPanel.ControlPanel _ControlPanel;
        public OutlookPanel.ControlPanel ControlPanel
        {
            get => _ControlPanel;
        }

        public void Startup(Application p_application)
        {
            Explorer explorer = p_application.ActiveExplorer();
            _ControlPanel = new OutlookPanel.ControlPanel();
            _ControlPanel._outlookExplorer = explorer;
            _ControlPanel.InitTreeView(TagHelper.GetNodeSchema());
            _ControlPanel.InitTagBrowser();

            // ShowEmailTags reads item 1, so an empty selection only clears the lists.
            explorer.SelectionChange += () =>
            {
                if (explorer.Selection.Count > 0)
                    _ControlPanel.ShowEmailTags(explorer.Selection);
                else
                    _ControlPanel.ClearControl();
            };
        }
    }
}
