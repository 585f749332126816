using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace LorsaRix.MsgToPdfHelper
{
    /// <summary>
    /// A list of distinct entries, such as file names or extensions, kept as the keys of dicList.
    /// </summary>
    public class cSingleList
    {
        public Dictionary<string, string> dicList = new Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Replaces the list with the non-empty entries of the text, split at the separator.
        /// </summary>
        public void FromString(string strText, string strSeparator)
        {
            dicList.Clear();
            foreach (string strEntry in Strings.Split(strText ?? "", strSeparator))
            {
                if (strEntry.Trim() != "")
                {
                    dicList[strEntry.Trim()] = strEntry.Trim();
                }
            }
        }

        public string ToText(string strSeparator)
        {
            return string.Join(strSeparator, dicList.Keys);
        }

        public void ToListBox(ref ListBox lbList)
        {
            lbList.Items.Clear();
            lbList.Items.AddRange(dicList.Keys.Cast<object>().ToArray());
        }

        public void FromListBox(ref ListBox lbList)
        {
            FromString(string.Join("\n", lbList.Items.Cast<object>()), "\n");
        }
    }
}
