/*
 * Exercises TagHelper's tag lines on in-memory MailItems, whose Save writes nothing, so each
 * assertion reads Body directly.
 */
using System.Collections.Generic;
using Microsoft.Office.Interop.Outlook;
using Xunit;

namespace OutlookAddIn.Tests
{
    public class TagHelperTests
    {
        [Fact]
        public void TagSelection_AddsTheTagOnceToEachMailAndSkipsOtherItems()
        {
            MailItem untagged = new MailItem { Body = "Hello" };
            MailItem tagged = new MailItem { Body = "Hi\r\n#TAG:Work" };

            // The plain object fails the as-cast and is skipped. GetListTag already finds Work in
            // tagged, so only untagged gains a line, joined by \r\n because its Body is not empty.
            TagHelper.TagSelection(new Selection(untagged, new object(), tagged), "Work");

            Assert.Equal("Hello\r\n#TAG:Work", untagged.Body);
            Assert.Equal("Hi\r\n#TAG:Work", tagged.Body);
        }

        [Fact]
        public void RemoveTagSelection_RemovesOnlyThatTagLine()
        {
            MailItem mail = new MailItem { Body = "Hi\r\n#TAG:Home\r\n#TAG:Work" };

            TagHelper.RemoveTagSelection(new Selection(mail), "Work");

            // RemoveTag splits on both \r\n and \n and rejoins with \r\n, so the kept lines keep
            // CRLF separators.
            Assert.Equal("Hi\r\n#TAG:Home", mail.Body);
        }

        [Fact]
        public void RemoveTagSelection_NullTagChangesNothing()
        {
            MailItem mail = new MailItem { Body = "Hi\r\n#TAG:Work" };

            TagHelper.RemoveTagSelection(new Selection(mail), null);

            Assert.Equal("Hi\r\n#TAG:Work", mail.Body);
        }

        [Fact]
        public void GetListTag_ListsEachTagLineOnce()
        {
            // Only trimmed lines that begin with #TAG: count, so the mid-line tag is ignored. The
            // lone \n still splits, Trim drops the \r, and the second Work is skipped as a
            // duplicate.
            MailItem mail = new MailItem { Body = "#TAG:Work\r\nText #TAG:not a line\r\n#TAG:Work/Project\n#TAG:Work" };

            Assert.Equal(new List<string> { "Work", "Work/Project" }, TagHelper.GetListTag(mail));
        }

        [Fact]
        public void GetListTag_NullMailGivesNoTag()
        {
            Assert.Empty(TagHelper.GetListTag(null));
        }

        [Fact]
        public void RemoveTag_WithAllHierarchicalValueRemovesTheTagAndItsSubTags()
        {
            TagNode root = new TagNode("TagRoot", null);
            TagNode work = root.CreateChild("Work");
            work.CreateChild("Project");
            root.CreateChild("Home");
            MailItem mail = new MailItem { Body = "Hi\r\n#TAG:Work\r\n#TAG:Home\r\n#TAG:Work/Project" };

            // The test expects Work's hierarchical values to cover Work and Work/Project, leaving
            // only Home.
            TagHelper.RemoveTag(mail, work.GetAllHierarchicalValue());

            Assert.Equal(new List<string> { "Home" }, TagHelper.GetListTag(mail));
        }
    }
}
