using System.Reflection;
using Microsoft.VisualBasic;

namespace LorsaRix.MsgToPdfHelper
{
    public class mFunctions
    {
        /// <summary>
        /// The running program's version, e.g. "1.0.0.0".
        /// </summary>
        public static string fncAppVersion()
        {
            return (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Version.ToString();
        }

        /// <summary>
        /// A random whole number from Lowerbound up to, not including, Upperbound.
        /// </summary>
        public static object GetRandom(long Lowerbound, long Upperbound)
        {
            VBMath.Randomize();
            return Conversion.Int((Upperbound - Lowerbound) * VBMath.Rnd() + Lowerbound);
        }

        /// <summary>
        /// The value, or the empty value of the type when it is null or DBNull.
        /// </summary>
        public static object fNZ(object objValue, VariantType enType)
        {
            if (objValue != null && !System.Convert.IsDBNull(objValue))
            {
                return objValue;
            }
            switch (enType)
            {
                case VariantType.Char:
                case VariantType.String:
                    return "";
                case VariantType.Boolean:
                    return false;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Gives every button below the control the index of its image key in its image list.
        /// Mono draws a button's list image only by index, and fails on a key.
        /// </summary>
        public static void subResolveButtonImageKeys(System.Windows.Forms.Control objParent)
        {
            foreach (System.Windows.Forms.Control objControl in objParent.Controls)
            {
                System.Windows.Forms.ButtonBase objButton = objControl as System.Windows.Forms.ButtonBase;
                if (objButton != null && objButton.ImageList != null && !string.IsNullOrEmpty(objButton.ImageKey))
                {
                    objButton.ImageIndex = objButton.ImageList.Images.IndexOfKey(objButton.ImageKey);
                }
                subResolveButtonImageKeys(objControl);
            }
        }
    }
}
