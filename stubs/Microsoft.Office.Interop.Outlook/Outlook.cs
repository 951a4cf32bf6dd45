// Plain stand-in for Outlook's interop assembly, which no registry serves here. Outlook itself is
// the host and is not rebuilt: this is one store in memory whose root folder holds the Inbox, with
// only the members the add-in calls and what the tests and the host example need to set it up.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlDefaultFolders
    {
        olFolderInbox
    }

    public class Application
    {
        private NameSpace _Session;
        public NameSpace Session
        {
            get => _Session;
        }

        private Explorer _Explorer;

        public Application()
        {
            _Session = new NameSpace(new Store("Mailbox"));
            _Explorer = new Explorer(this);
        }

        public Explorer ActiveExplorer()
        {
            return _Explorer;
        }

        /// <summary>
        /// The scope is not read: every mail of the store sits in the Inbox below its root.
        /// </summary>
        public Search AdvancedSearch(string p_scope, string p_filter, bool p_searchSubFolders, string p_tag)
        {
            return new Search(_Session.GetDefaultFolder(OlDefaultFolders.olFolderInbox).Store, p_filter);
        }
    }

    public class Explorer
    {
        private Application _Application;
        public Application Application
        {
            get => _Application;
        }

        private Selection _Selection = new Selection();
        /// <summary>
        /// Setting the selection raises SelectionChange, as a click in Outlook does.
        /// </summary>
        public Selection Selection
        {
            get => _Selection;
            set
            {
                _Selection = value;
                SelectionChange?.Invoke();
            }
        }

        private MAPIFolder _CurrentFolder;
        /// <summary>
        /// Setting the current folder raises FolderSwitch, as Outlook does when it shows it.
        /// </summary>
        public MAPIFolder CurrentFolder
        {
            get => _CurrentFolder;
            set
            {
                _CurrentFolder = value;
                FolderSwitch?.Invoke();
            }
        }

        public event Action SelectionChange;

        public event Action FolderSwitch;

        internal Explorer(Application p_application)
        {
            _Application = p_application;
        }
    }

    public class Selection
    {
        private object[] _Items;

        public Selection(params object[] p_items)
        {
            _Items = p_items;
        }

        public int Count
        {
            get => _Items.Length;
        }

        /// <summary>
        /// 1-based, as in Outlook.
        /// </summary>
        public object this[int p_index]
        {
            get => _Items[p_index - 1];
        }
    }

    public class MailItem
    {
        private string _Subject;
        public string Subject
        {
            get => _Subject;
            set => _Subject = value;
        }

        private string _Body = string.Empty;
        public string Body
        {
            get => _Body;
            set => _Body = value;
        }

        /// <summary>
        /// The mails live in memory, so there is nothing to write.
        /// </summary>
        public void Save()
        {
        }
    }

    public class NameSpace
    {
        private Store _Store;

        internal NameSpace(Store p_store)
        {
            _Store = p_store;
        }

        /// <summary>
        /// The Inbox is the only default folder the add-in asks for.
        /// </summary>
        public MAPIFolder GetDefaultFolder(OlDefaultFolders p_folder)
        {
            return _Store.Inbox;
        }
    }

    public class Store
    {
        private string _DisplayName;
        public string DisplayName
        {
            get => _DisplayName;
        }

        private MAPIFolder _Inbox;
        internal MAPIFolder Inbox
        {
            get => _Inbox;
        }

        private Folders _SearchFolders = new Folders();

        internal Store(string p_displayName)
        {
            _DisplayName = p_displayName;
            _Inbox = new MAPIFolder("Inbox", this, new MAPIFolder(p_displayName, this, null, null), null);
        }

        public Folders GetSearchFolders()
        {
            return _SearchFolders;
        }
    }

    public class MAPIFolder
    {
        private string _Name;
        public string Name
        {
            get => _Name;
        }

        private Store _Store;
        public Store Store
        {
            get => _Store;
        }

        private MAPIFolder _Parent;
        public object Parent
        {
            get => _Parent;
        }

        public string FolderPath
        {
            get => _Parent == null ? "\\\\" + _Name : _Parent.FolderPath + "\\" + _Name;
        }

        private Items _Items = new Items();
        // Null for a plain folder; for a search folder, which Inbox mails it holds.
        private Func<MailItem, bool> _Condition;

        /// <summary>
        /// A search folder is live: its items are found anew on each read.
        /// </summary>
        public Items Items
        {
            get
            {
                if (_Condition == null)
                    return _Items;
                Items items = new Items();
                items.AddRange(_Store.Inbox.Items.Where(_Condition));
                return items;
            }
        }

        internal MAPIFolder(string p_name, Store p_store, MAPIFolder p_parent, Func<MailItem, bool> p_condition)
        {
            _Name = p_name;
            _Store = p_store;
            _Parent = p_parent;
            _Condition = p_condition;
        }

        /// <summary>
        /// Only search folders are deleted by the add-in.
        /// </summary>
        public void Delete()
        {
            _Store.GetSearchFolders().Remove(this);
        }
    }

    public class Folders
    {
        private List<MAPIFolder> _ListFolder = new List<MAPIFolder>();

        /// <summary>
        /// Throws when no folder has that name, as Outlook does.
        /// </summary>
        public MAPIFolder this[string p_name]
        {
            get => _ListFolder.FirstOrDefault(x => x.Name == p_name) ?? throw new COMException("The folder \"" + p_name + "\" does not exist.");
        }

        internal void Add(MAPIFolder p_folder)
        {
            _ListFolder.Add(p_folder);
        }

        internal void Remove(MAPIFolder p_folder)
        {
            _ListFolder.Remove(p_folder);
        }
    }

    public class Items : List<MailItem>
    {
    }

    public class Search
    {
        // The filter's condition on the mail's text: an optional NOT, then LIKE '...'.
        private static readonly Regex _TextCondition = new Regex("(NOT\\s+)?\"?urn:schemas:httpmail:textdescription\"?\\s+LIKE\\s+'((?:[^']|'')*)'");

        private Store _Store;
        private string _Filter;

        internal Search(Store p_store, string p_filter)
        {
            _Store = p_store;
            _Filter = p_filter;
        }

        /// <summary>
        /// Saves the search as a search folder of the store. It holds the Inbox mails whose Body
        /// contains the LIKE text without its '%', or, after NOT, those whose Body does not. The
        /// message-class condition holds for every mail.
        /// </summary>
        public MAPIFolder Save(string p_name)
        {
            Match match = _TextCondition.Match(_Filter);
            string text = match.Groups[2].Value.Replace("''", "'").Replace("%", "");
            bool isNegated = match.Groups[1].Success;
            MAPIFolder searchFolder = new MAPIFolder(p_name, _Store, null, x => x.Body.Contains(text) != isNegated);
            _Store.GetSearchFolders().Add(searchFolder);
            return searchFolder;
        }
    }
}
