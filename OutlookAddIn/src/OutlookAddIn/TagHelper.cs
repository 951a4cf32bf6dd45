using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using Microsoft.Office.Interop.Outlook;

namespace OutlookAddIn
{
    /// <summary>
    /// Tags live in the mail's Body, one line each: "#TAG:" and the tag's path, such as
    /// "#TAG:Work/Project". The tag tree is kept in an XML file of the user's application data.
    /// </summary>
    public static class TagHelper
    {
        private const string TAG_PREFIX = "#TAG:";

        private static string SchemaPath
        {
            get => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "OutlookAddIn", "TagSchema.xml");
        }

        /// <summary>
        /// The paths of the mail's tag lines, each once; none for a null mail.
        /// </summary>
        public static List<string> GetListTag(MailItem p_mailItem)
        {
            List<string> listTag = new List<string>();
            if (p_mailItem == null)
                return listTag;

            foreach (string line in p_mailItem.Body.Split('\n'))
            {
                string trimmedLine = line.Trim();
                if (trimmedLine.StartsWith(TAG_PREFIX) && !listTag.Contains(trimmedLine.Substring(TAG_PREFIX.Length)))
                    listTag.Add(trimmedLine.Substring(TAG_PREFIX.Length));
            }
            return listTag;
        }

        /// <summary>
        /// Adds the tag to every mail of the selection that lacks it; other items are skipped.
        /// </summary>
        public static void TagSelection(Selection p_selection, string p_tag)
        {
            for (int i = 1; i <= p_selection.Count; i++)
            {
                MailItem mailItem = p_selection[i] as MailItem;
                if (mailItem != null && !GetListTag(mailItem).Contains(p_tag))
                {
                    mailItem.Body = mailItem.Body + (mailItem.Body.Length > 0 ? "\r\n" : "") + TAG_PREFIX + p_tag;
                    mailItem.Save();
                }
            }
        }

        /// <summary>
        /// Removes the tag from every mail of the selection; a null tag changes nothing.
        /// </summary>
        public static void RemoveTagSelection(Selection p_selection, string p_tag)
        {
            if (p_tag == null)
                return;

            for (int i = 1; i <= p_selection.Count; i++)
            {
                if (p_selection[i] is MailItem)
                    RemoveTag(p_selection[i] as MailItem, new List<string> { p_tag });
            }
        }

        /// <summary>
        /// Removes the line of each listed tag from the mail and saves it.
        /// </summary>
        public static void RemoveTag(MailItem p_mailItem, List<string> p_listTag)
        {
            List<string> listLine = new List<string>(p_mailItem.Body.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None));
            listLine.RemoveAll(x => x.Trim().StartsWith(TAG_PREFIX) && p_listTag.Contains(x.Trim().Substring(TAG_PREFIX.Length)));
            p_mailItem.Body = string.Join("\r\n", listLine);
            p_mailItem.Save();
        }

        /// <summary>
        /// A new tree read from the saved schema, under a "TagRoot" node; the bare root when
        /// nothing has been saved yet.
        /// </summary>
        public static TagNode GetNodeSchema()
        {
            TagNode root = new TagNode("TagRoot", null);
            if (File.Exists(SchemaPath))
                ReadNode(root, XElement.Load(SchemaPath));
            return root;
        }

        /// <summary>
        /// Saves the whole tree, names and nesting, in place of the previous schema.
        /// </summary>
        public static void RebuildNodeSchema(TagNode p_root)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(SchemaPath));
            WriteNode(p_root).Save(SchemaPath);
        }

        private static void ReadNode(TagNode p_tagNode, XElement p_element)
        {
            foreach (XElement child in p_element.Elements("Tag"))
                ReadNode(p_tagNode.CreateChild((string)child.Attribute("Name")), child);
        }

        private static XElement WriteNode(TagNode p_tagNode)
        {
            XElement element = new XElement("Tag", new XAttribute("Name", p_tagNode.Name));
            foreach (TagNode child in p_tagNode.ChildrenTagNode)
                element.Add(WriteNode(child));
            return element;
        }
    }
}
