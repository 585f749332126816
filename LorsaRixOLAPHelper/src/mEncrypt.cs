/*
 * Empty sealed class with no members and no behaviour.
 */
using System.Security.Cryptography;
using System.Windows.Forms;

namespace LorsaRix.OLAP.Helper
{
    public sealed class mEncrypt
    {
    }

}
