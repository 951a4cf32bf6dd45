/*
 * Checks that LogHelper's lines reach an open DebugConsoleForm, and that once the form is closed,
 * logging neither throws nor adds text. LogHelper.Look4Bug is static and outlives each test, so
 * each test sets it to its own console.
 */
using System.Windows.Forms;
using Xunit;

namespace OutlookAddIn.Tests
{
    public class LogHelperTests
    {
        [Fact]
        public void LogLinesReachTheOpenDebugConsole()
        {
            using (DebugConsoleForm debugConsole = new DebugConsoleForm())
            {
                debugConsole.Show();
                LogHelper.Look4Bug = debugConsole;

                LogHelper.LogInfo("Selected Tag Changed");
                LogHelper.LogError("Search failed");

                // The designer adds a single control, textBoxLog, so index 0 is the log box.
                string text = debugConsole.Controls[0].Text;
                Assert.Contains("INFO Selected Tag Changed", text);
                Assert.Contains("ERROR Search failed", text);
            }
        }

        [Fact]
        public void LoggingAfterTheConsoleIsClosedDoesNotThrowNorReachIt()
        {
            DebugConsoleForm debugConsole = new DebugConsoleForm();
            debugConsole.Show();
            LogHelper.Look4Bug = debugConsole;
            // Taken before Close, because a closed form is disposed and Log then skips it through
            // IsDisposed.
            Control textBoxLog = debugConsole.Controls[0];
            debugConsole.Close();

            LogHelper.LogInfo("after close");

            Assert.DoesNotContain("after close", textBoxLog.Text);
        }
    }
}
