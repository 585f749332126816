/*
 * Classifies mail items and their attachments for display: message-class strings become icon key
 * names, and each attachment is sorted into embedded image or real attachment. The attachment
 * methods read the item's Attachments collection through late binding, so any object exposing
 * Attachments, Fields and FileName members works. Each attachment object and the collection are
 * handed to mRedemption.ReleaseCOM once used. Every method keeps a lineNumber marker that the
 * catch block passes, through ProjectData, to mErrorHandling.subGlobalErrorHandler, and then
 * returns its default value instead of throwing.
 */
using LorsaRix.EmlToPdfHelper;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace LorsaRix.EmlToPdf
{
    public partial class fMain : Form
    {
        /// <summary>
        /// Property tag passed as the index to an attachment's Fields member in isEmbeddedImage; a
        /// non-empty value there marks the attachment as referenced from the message body.
        /// </summary>
        private const int PR_ATTACH_CONTENT_ID = 0x3712001E;

        /// <summary>
        /// Maps a message class to an icon key by substring search, in order NOTE, APPOINTMENT or
        /// MEETING, TASK, CONTACT, ACTIVITY, with "mail" as the fallback. The first match wins, so
        /// "REPORT.IPM.NOTE.NDR" gives "mail". CompareMethod.Binary makes the search
        /// case-sensitive, so only upper-case spellings match. On an error the handler runs and
        /// null is returned.
        /// </summary>
        private string getIconForItemMessageClass(string strMessageClass)
        {
            string str = null;
            int lineNumber = 0;
            try
            {
                ProjectData.ClearProjectError();
                lineNumber = 20;
                string text1 = "";
                lineNumber = 30;
                if (Strings.InStr(strMessageClass, "IPM.NOTE", CompareMethod.Binary) > 0)
                {
                    text1 = "mail";
                }
                else if (Strings.InStr(strMessageClass, "IPM.APPOINTMENT", CompareMethod.Binary) > 0 | Strings.InStr(strMessageClass, "IPM.MEETING", CompareMethod.Binary) > 0)
                {
                    text1 = "appointment";
                }
                else if (Strings.InStr(strMessageClass, "IPM.TASK", CompareMethod.Binary) > 0)
                {
                    text1 = "task";
                }
                else if (Strings.InStr(strMessageClass, "IPM.CONTACT", CompareMethod.Binary) > 0)
                {
                    text1 = "contact";
                }
                else if (Strings.InStr(strMessageClass, "IPM.ACTIVITY", CompareMethod.Binary) > 0)
                {
                    text1 = "journal";
                }
                else
                {
                    text1 = "mail";
                }
                lineNumber = 160;
                str = text1;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex, lineNumber);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, (long)Information.Err().Number, Information.Erl(), "FileOI.getIconForItemMessageClass");
                ProjectData.ClearProjectError();
            }
            return str;
        }

        /// <summary>
        /// Same order and fallback as getIconForItemMessageClass, but returns the "_attach" variant
        /// of each key, for items that carry attachments; for example "IPM.TASK" gives
        /// "task_attach".
        /// </summary>
        private string getIconATTForItemMessageClass(string strMessageClass)
        {
            string str = null;
            int lineNumber = 0;
            try
            {
                ProjectData.ClearProjectError();
                lineNumber = 20;
                string text1 = "";
                lineNumber = 30;
                if (Strings.InStr(strMessageClass, "IPM.NOTE", CompareMethod.Binary) > 0)
                {
                    text1 = "mail_attach";
                }
                else if (Strings.InStr(strMessageClass, "IPM.APPOINTMENT", CompareMethod.Binary) > 0 | Strings.InStr(strMessageClass, "IPM.MEETING", CompareMethod.Binary) > 0)
                {
                    text1 = "appointment_attach";
                }
                else if (Strings.InStr(strMessageClass, "IPM.TASK", CompareMethod.Binary) > 0)
                {
                    text1 = "task_attach";
                }
                else if (Strings.InStr(strMessageClass, "IPM.CONTACT", CompareMethod.Binary) > 0)
                {
                    text1 = "contact_attach";
                }
                else if (Strings.InStr(strMessageClass, "IPM.ACTIVITY", CompareMethod.Binary) > 0)
                {
                    text1 = "journal_attach";
                }
                else
                {
                    text1 = "mail_attach";
                }
                lineNumber = 160;
                str = text1;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex, lineNumber);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, (long)Information.Err().Number, Information.Erl(), "FileOI.getIconATTForItemMessageClass");
                ProjectData.ClearProjectError();
            }
            return str;
        }

        /// <summary>
        /// True only when the content-id field differs from "" and mFileHandling.IsImageFile
        /// accepts the FileName. Operators.AndObject does not short-circuit, so FileName is read
        /// even when the content id is empty. An image file with no content id counts as an
        /// ordinary attachment.
        /// </summary>
        private bool isEmbeddedImage(object objAttachment)
        {
            return Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(NewLateBinding.LateGet(objAttachment, (Type)null, "Fields", new object[1]
            {
                (object) PR_ATTACH_CONTENT_ID
            }, (string[])null, (Type[])null, (bool[])null), (object)"", false), (object)mFileHandling.IsImageFile(Conversions.ToString(NewLateBinding.LateGet(objAttachment, (Type)null, "FileName", new object[0], (string[])null, (Type[])null, (bool[])null)))));
        }

        /// <summary>
        /// Counts attachments that are not embedded images, e.g. two documents plus one inline
        /// image with a content id gives 2. The tally is copied to count only after the loop, so
        /// any failure returns 0 rather than a partial total.
        /// </summary>
        private int GetAttachmentsCount(ref object objEmail)
        {
            int count = 0;
            int lineNumber = 0;
            try
            {
                ProjectData.ClearProjectError();
                lineNumber = 20;
                int num8 = 0;
                lineNumber = 40;
                // Late-bound read of the item's Attachments member; the result is enumerated as a
                // plain IEnumerable.
                object objectValue1 = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(objEmail, (Type)null, "Attachments", new object[0], (string[])null, (Type[])null, (bool[])null));
                lineNumber = 50;
                IEnumerator enumerator = ((IEnumerable)objectValue1).GetEnumerator();
                while (enumerator.MoveNext())
                {
                    object objectValue2 = RuntimeHelpers.GetObjectValue(enumerator.Current);
                    lineNumber = 60;
                    if (!isEmbeddedImage(objectValue2))
                    {
                        lineNumber = 80;
                        // checked arithmetic throws on overflow, which lands in the catch and
                        // makes the result 0.
                        num8 = checked(num8 + 1);
                    }
                    lineNumber = 100;
                    // Each attachment is released inside the loop, whether it was counted or not.
                    mRedemption.ReleaseCOM(ref objectValue2, true);
                    lineNumber = 110;
                    objectValue2 = (object)null;
                }
                (enumerator as IDisposable)?.Dispose();
                lineNumber = 130;
                // The collection is released only after enumeration has finished and the
                // enumerator is disposed.
                mRedemption.ReleaseCOM(ref objectValue1, true);
                lineNumber = 140;
                objectValue1 = (object)null;
                lineNumber = 150;
                count = num8;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex, lineNumber);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, (long)Information.Err().Number, Information.Erl(), "FileOI.GetAttachmentsCount");
                ProjectData.ClearProjectError();
            }
            return count;
        }

        /// <summary>
        /// Reports whether at least one attachment passes isEmbeddedImage, stopping at the first
        /// one found. Returns false when there are no attachments or when an error occurs.
        /// </summary>
        private bool hasEmbeddedImage(ref object objEmail)
        {
            bool flag = false;
            int lineNumber = 0;
            try
            {
                ProjectData.ClearProjectError();
                lineNumber = 20;
                bool flag1 = false;
                lineNumber = 40;
                object objectValue1 = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(objEmail, (Type)null, "Attachments", new object[0], (string[])null, (Type[])null, (bool[])null));
                lineNumber = 50;
                IEnumerator enumerator = ((IEnumerable)objectValue1).GetEnumerator();
                while (enumerator.MoveNext())
                {
                    object objectValue2 = RuntimeHelpers.GetObjectValue(enumerator.Current);
                    lineNumber = 60;
                    // On the first embedded image, the current attachment and the collection are
                    // both released before the break, so no further attachments are read.
                    if (isEmbeddedImage(objectValue2))
                    {
                        lineNumber = 70;
                        flag1 = true;
                        lineNumber = 80;
                        mRedemption.ReleaseCOM(ref objectValue2, true);
                        lineNumber = 90;
                        objectValue2 = (object)null;
                        lineNumber = 100;
                        mRedemption.ReleaseCOM(ref objectValue1, true);
                        lineNumber = 110;
                        objectValue1 = (object)null;
                        break;
                    }
                    // Non-matching attachments are released before the next one is fetched.
                    lineNumber = 140;
                    mRedemption.ReleaseCOM(ref objectValue2, true);
                    lineNumber = 150;
                    objectValue2 = (object)null;
                }
                (enumerator as IDisposable)?.Dispose();
                lineNumber = 170;
                mRedemption.ReleaseCOM(ref objectValue1, true);
                lineNumber = 180;
                objectValue1 = (object)null;
                lineNumber = 190;
                flag = flag1;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex, lineNumber);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, (long)Information.Err().Number, Information.Erl(), "FileOI.hasEmbeddedImage");
                ProjectData.ClearProjectError();
            }
            return flag;
        }

        /// <summary>
        /// Formats the count for a list-view cell: positive counts become their digits, e.g. 3
        /// becomes "3", while 0 or a negative value gives an empty string so the cell stays blank.
        /// </summary>
        private string GetAttachmentsInfoListView(int intAttachmentsCount)
        {
            string str = null;
            int lineNumber = 0;
            try
            {
                ProjectData.ClearProjectError();
                lineNumber = 20;
                string text1 = "";
                lineNumber = 30;
                if (intAttachmentsCount > 0)
                {
                    lineNumber = 40;
                    // Conversions.ToString gives the plain decimal digits of the count.
                    text1 = Conversions.ToString(intAttachmentsCount);
                }
                lineNumber = 60;
                str = text1;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex, lineNumber);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, (long)Information.Err().Number, Information.Erl(), "FileOI.GetAttachmentsInfoListView");
                ProjectData.ClearProjectError();
            }
            return str;
        }
    }
}
