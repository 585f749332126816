using System;
using System.Runtime.InteropServices;

namespace LorsaRix.MsgToPdfHelper
{
    /// <summary>
    /// The MAPI session that reads and writes the messages.
    /// </summary>
    public class mRedemption
    {
        public static bool Bit64Office;
        public static bool Bit64App;
        public static object RedemptionLoaded;
        public static Redemption.RDOSession objRdoSession;

        /// <summary>
        /// The sessions of the open PST files, one a file, keyed by the file's path.
        /// </summary>
        public static Microsoft.VisualBasic.Collection objRdoSessionCollection = new Microsoft.VisualBasic.Collection();

        /// <summary>
        /// The bitness of the mail library, which runs inside this process.
        /// </summary>
        public static bool IsOutlook64Bit()
        {
            return Environment.Is64BitProcess;
        }

        public static bool IsCurrentAppRunningIn64Bit()
        {
            return Environment.Is64BitProcess;
        }

        /// <summary>
        /// Opens the session once; later calls keep the open one.
        /// </summary>
        public static void StartRdoSession()
        {
            if (objRdoSession == null)
            {
                objRdoSession = new Redemption.RDOSession();
                RedemptionLoaded = true;
            }
        }

        /// <summary>
        /// A date as the filters of Items.Restrict take it: the start of its day, or with
        /// blnStartOfDay false the last second of it; blnUtc turns it into UTC first, blnDateOnly
        /// leaves the time out.
        /// </summary>
        public static object GetRedemptionFriendlyDate(DateTime dteDate, bool blnStartOfDay, bool blnUtc, bool blnDateOnly)
        {
            DateTime dteBound = blnStartOfDay ? dteDate.Date : dteDate.Date.AddDays(1).AddSeconds(-1);
            if (blnUtc)
            {
                dteBound = dteBound.ToUniversalTime();
            }
            return dteBound.ToString(blnDateOnly ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Releases a COM object, and with blnSetNothing drops the reference.
        /// </summary>
        public static void ReleaseCOM(ref object objCom, bool blnSetNothing)
        {
            if (objCom != null && Marshal.IsComObject(objCom))
            {
                Marshal.FinalReleaseComObject(objCom);
            }
            if (blnSetNothing)
            {
                objCom = null;
            }
        }
    }
}
