// Stand-in for Redemption's RDOSession, RDOStore, RDOFolder and RDOItems: the MAPI session, which
// cannot be had here. Message files are opened directly; as no package reads PST files, a PST store
// is a zip archive whose folders are the store's folders and whose .eml and .msg files are its items
// (made with: cd mailbox && zip -r ../mail.pst .). The entry id of an item is its path in the archive.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace Redemption
{
    public interface IRDOSession
    {
        RDOMail GetMessageFromMsgFile(string Path, object CreateIfNotExists = null);
        RDOMail CreateMessageFromMsgFile(string Path, object MessageClass = null, object FileFormat = null);
        RDOStore LogonPstStore(object Path, object DisplayName = null, object Password = null, object Encryption = null, object Format = null);
        RDOFolder GetFolderFromID(string EntryIDFolder, object EntryIDStore = null, object Flags = null);
        RDOFolder GetFolderFromPath(string FolderPath);
        RDOMail GetMessageFromID(string EntryIDMessage, object EntryIDStore = null, object Flags = null);
    }

    public class RDOSession : IRDOSession
    {
        private readonly List<RDOStore> colStores = new List<RDOStore>();

        public RDOMail GetMessageFromMsgFile(string Path, object CreateIfNotExists = null)
        {
            // CreateIfNotExists is ignored, so a missing file throws from File.ReadAllBytes,
            // whereas Redemption creates a new .msg file when it is true. Any file not ending in
            // .msg is read here as .eml.
            return RDOMail.FromFile(Path);
        }

        /// <summary>
        /// A new, empty message that Save writes to the given .msg file and Delete removes.
        /// </summary>
        public RDOMail CreateMessageFromMsgFile(string Path, object MessageClass = null, object FileFormat = null)
        {
            // No file is created here, and FileFormat is ignored, whereas Redemption creates the
            // .msg file at Path.
            RDOMail objMail = new RDOMail(Path) { EntryID = Path };
            if (MessageClass is string strClass)
            {
                objMail.MessageClass = strClass;
            }
            return objMail;
        }

        public RDOStore LogonPstStore(object Path, object DisplayName = null, object Password = null, object Encryption = null, object Format = null)
        {
            // DisplayName, Password, Encryption and Format are ignored. The store's Name is the
            // file name without its extension, and a missing file throws from ZipFile.OpenRead,
            // whereas Redemption creates a missing PST file and uses the given display name.
            RDOStore objStore = new RDOStore(Convert.ToString(Path));
            colStores.Add(objStore);
            return objStore;
        }

        private RDOStore FindStore(object EntryIDStore)
        {
            string strStoreID = EntryIDStore as string;
            RDOStore objStore = colStores.FirstOrDefault(s => s.StoreID == strStoreID) ?? colStores.LastOrDefault();
            if (objStore == null)
            {
                throw new InvalidOperationException("No store is open in this session.");
            }
            return objStore;
        }

        public RDOFolder GetFolderFromID(string EntryIDFolder, object EntryIDStore = null, object Flags = null)
        {
            return FindStore(EntryIDStore).GetFolder(EntryIDFolder);
        }

        /// <summary>
        /// A folder from its path as FolderPath gives it: \\StoreName\Folder\Subfolder.
        /// </summary>
        public RDOFolder GetFolderFromPath(string FolderPath)
        {
            string[] arrParts = FolderPath.TrimStart('\\').Split('\\');
            RDOStore objStore = colStores.FirstOrDefault(s => s.Name == arrParts[0]) ?? FindStore(null);
            return objStore.GetFolder(string.Concat(arrParts.Skip(1).Select(p => p + "/")));
        }

        public RDOMail GetMessageFromID(string EntryIDMessage, object EntryIDStore = null, object Flags = null)
        {
            return FindStore(EntryIDStore).GetMessage(EntryIDMessage);
        }
    }

    public class RDOStore
    {
        private readonly Dictionary<string, byte[]> dicItems = new Dictionary<string, byte[]>();
        private readonly SortedSet<string> colFolders = new SortedSet<string>(StringComparer.OrdinalIgnoreCase);

        internal RDOStore(string strPath)
        {
            StoreID = strPath;
            Name = Path.GetFileNameWithoutExtension(strPath);
            using (ZipArchive objZip = ZipFile.OpenRead(strPath))
            {
                foreach (ZipArchiveEntry objEntry in objZip.Entries)
                {
                    string strEntry = objEntry.FullName.Replace('\\', '/');
                    for (int intPos = strEntry.IndexOf('/'); intPos >= 0; intPos = strEntry.IndexOf('/', intPos + 1))
                    {
                        colFolders.Add(strEntry.Substring(0, intPos + 1));
                    }
                    if (strEntry.EndsWith(".eml", StringComparison.OrdinalIgnoreCase) || strEntry.EndsWith(".msg", StringComparison.OrdinalIgnoreCase))
                    {
                        using (Stream objStream = objEntry.Open())
                        {
                            MemoryStream objData = new MemoryStream();
                            objStream.CopyTo(objData);
                            dicItems[strEntry] = objData.ToArray();
                        }
                    }
                }
            }
        }

        public string StoreID { get; private set; }
        public string Name { get; private set; }

        public RDOFolder IPMRootFolder
        {
            get { return GetFolder(""); }
        }

        internal RDOFolder GetFolder(string strEntryID)
        {
            string strFolder = strEntryID ?? "";
            if (strFolder != "" && !strFolder.EndsWith("/"))
            {
                strFolder += "/";
            }
            if (strFolder != "" && !colFolders.Contains(strFolder))
            {
                throw new ArgumentException("The folder " + strEntryID + " is not in the store " + Name + ".");
            }
            return new RDOFolder2(this, strFolder);
        }

        internal RDOMail GetMessage(string strEntryID)
        {
            RDOMail objMail = new RDOMail(null) { EntryID = strEntryID };
            objMail.Load(dicItems[strEntryID], strEntryID.EndsWith(".msg", StringComparison.OrdinalIgnoreCase));
            return objMail;
        }

        internal IEnumerable<string> ChildFolders(string strFolder)
        {
            return colFolders.Where(f => f.Length > strFolder.Length && f.StartsWith(strFolder) && f.IndexOf('/', strFolder.Length) == f.Length - 1);
        }

        internal IEnumerable<string> ItemsIn(string strFolder)
        {
            return dicItems.Keys.Where(k => k.StartsWith(strFolder) && k.IndexOf('/', strFolder.Length) < 0).OrderBy(k => k);
        }
    }

    public class RDOFolder
    {
        private readonly RDOStore objStore;

        internal RDOFolder(RDOStore objParentStore, string strEntryID)
        {
            objStore = objParentStore;
            EntryID = strEntryID;
        }

        /// <summary>
        /// The folder's path in the archive, "" for the root.
        /// </summary>
        public string EntryID { get; private set; }

        public string StoreID
        {
            get { return objStore.StoreID; }
        }

        public string Name
        {
            get { return EntryID == "" ? "Top of Personal Folders" : EntryID.TrimEnd('/').Split('/').Last(); }
        }

        public string FolderPath
        {
            get { return "\\\\" + objStore.Name + (EntryID == "" ? "" : "\\" + EntryID.TrimEnd('/').Replace('/', '\\')); }
        }

        public RDOFolders Folders
        {
            get { return new RDOFolders(objStore.ChildFolders(EntryID).Select(f => (RDOFolder)new RDOFolder2(objStore, f)).ToList()); }
        }

        public RDOItems Items
        {
            get { return new RDOItems(objStore.ItemsIn(EntryID).Select(objStore.GetMessage).ToList()); }
        }

        /// <summary>
        /// The kind of items the folder holds, from its first item: 0 mail, 1 appointments, 2 contacts,
        /// 3 tasks, 4 journal entries.
        /// </summary>
        public int DefaultItemType
        {
            get
            {
                // An empty folder gives 0 here, and each read loads its first item, whereas
                // Redemption takes the type from the folder's own properties rather than from an
                // item.
                string strFirst = objStore.ItemsIn(EntryID).FirstOrDefault();
                string strClass = strFirst == null ? "" : objStore.GetMessage(strFirst).MessageClass.ToUpperInvariant();
                if (strClass.StartsWith("IPM.APPOINTMENT") || strClass.StartsWith("IPM.SCHEDULE"))
                {
                    return 1;
                }
                if (strClass.StartsWith("IPM.CONTACT"))
                {
                    return 2;
                }
                if (strClass.StartsWith("IPM.TASK"))
                {
                    return 3;
                }
                if (strClass.StartsWith("IPM.ACTIVITY"))
                {
                    return 4;
                }
                return 0;
            }
        }
    }

    public class RDOFolder2 : RDOFolder
    {
        internal RDOFolder2(RDOStore objParentStore, string strEntryID) : base(objParentStore, strEntryID)
        {
        }
    }

    public class RDOFolders : IEnumerable
    {
        private readonly List<RDOFolder> colFolders;

        internal RDOFolders(List<RDOFolder> colItems)
        {
            colFolders = colItems;
        }

        public int Count
        {
            get { return colFolders.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return colFolders.GetEnumerator();
        }
    }

    public class RDOItems : IEnumerable
    {
        private readonly List<RDOMail> colItems;

        internal RDOItems(List<RDOMail> colMails)
        {
            colItems = colMails;
        }

        public int Count
        {
            get { return colItems.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return colItems.GetEnumerator();
        }

        /// <summary>
        /// The items that meet the filter: "SELECT ... FROM FOLDER WHERE condition", or the condition alone.
        /// </summary>
        public RDOItems Restrict(string Filter)
        {
            RDOFilter objFilter = new RDOFilter(Filter);
            return new RDOItems(colItems.Where(objFilter.IsMatch).ToList());
        }
    }
}
