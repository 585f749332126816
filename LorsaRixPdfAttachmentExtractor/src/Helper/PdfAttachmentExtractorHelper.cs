using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using Microsoft.VisualBasic;

// The helper modules of the PDF Attachment Extractor: each is the family's shared module of the
// same name, with what this program alone uses.
namespace LorsaRix.PdfAttachmentExtractorHelper
{
    public class mErrorHandling : LorsaRix.MsgToPdfHelper.mErrorHandling { }
    public class mFileHandling : LorsaRix.MsgToPdfHelper.mFileHandling { }
    public class mLicense : LorsaRix.MsgToPdfHelper.mLicense { }
    public class mFunctions : LorsaRix.MsgToPdfHelper.mFunctions { }
    public class mListViewFunctions : LorsaRix.MsgToPdfHelper.mListViewFunctions { }
    public class mUrl : LorsaRix.MsgToPdfHelper.mUrl { }
    public class cSingleList : LorsaRix.MsgToPdfHelper.cSingleList { }

    public class mGlobal : LorsaRix.MsgToPdfHelper.mGlobal
    {
        /// <summary>
        /// The family's settings object, as this program's settings.
        /// </summary>
        public static new cSettings objGlobalSettings
        {
            get { return (cSettings)LorsaRix.MsgToPdfHelper.mGlobal.objGlobalSettings; }
            set { LorsaRix.MsgToPdfHelper.mGlobal.objGlobalSettings = value; }
        }
    }

    /// <summary>
    /// The extraction's choices: which attachments (0 all, 1 the extensions of FilterExtensions,
    /// 2 names holding FilterName), where (0 the PDF's folder, 1 a sub folder named after the PDF,
    /// 2 FolderDestinationFolder), named as (0 the attachment, 1 the PDF's name and the
    /// attachment's), an existing file (0 kept, 1 replaced, 2 numbered), and whether the
    /// attachments are removed from the PDF after.
    /// </summary>
    public class cSettings : LorsaRix.MsgToPdfHelper.cSettings
    {
        public int intFilter;
        public string FilterExtensions = "doc, xls, zip";
        public string FilterName = "";
        public int intOutputChoice;
        public string FolderDestinationFolder = "";
        public int intAttachmentNaming;
        public int intOverwritePolicy = 2;
        public int intRemoveAttachments;

        internal readonly cSingleList objFilterExtensions = new cSingleList();

        public void ReloadExtensionDictionary()
        {
            objFilterExtensions.FromString(Strings.Replace(FilterExtensions, ".", ""), ",");
        }
    }

    public class cUISettings : LorsaRix.MsgToPdfHelper.cUISettings
    {
        public int Col_SourceFolder;
        public int Col_Status;
        public int Col_OutputFolder;
        public int AttachmentForm_Width;
        public int AttachmentForm_Height;

        public void ReadUIAttachmentForm()
        {
            ReadUICommon();
        }

        public void SaveUIAttachmentForm()
        {
            SaveUICommon();
        }
    }

    /// <summary>
    /// The files embedded in PDFs: in the document's EmbeddedFiles name tree and in its pages'
    /// file attachment annotations.
    /// </summary>
    public class mPdfMerger : LorsaRix.MsgToPdfHelper.mPdfMerger
    {
        /// <summary>
        /// The PDF opened with the password, or with none; null when that does not open it.
        /// </summary>
        private static PdfReader OpenWithPassword(string strPdf, string strPassword)
        {
            try
            {
                return new PdfReader(File.ReadAllBytes(strPdf), string.IsNullOrEmpty(strPassword) ? null : Encoding.UTF8.GetBytes(strPassword));
            }
            catch (BadPasswordException)
            {
                return null;
            }
        }

        /// <summary>
        /// The PDF's embedded files: their names and file specifications.
        /// </summary>
        private static List<KeyValuePair<string, PdfDictionary>> GetEmbeddedFiles(PdfReader objReader)
        {
            List<KeyValuePair<string, PdfDictionary>> colFiles = new List<KeyValuePair<string, PdfDictionary>>();
            PdfDictionary objTree = objReader.Catalog.GetAsDict(PdfName.Names)?.GetAsDict(PdfName.Embeddedfiles);
            if (objTree != null)
            {
                foreach (PdfObject objSpec in PdfNameTree.ReadTree(objTree).Values)
                {
                    AddFileSpecification(colFiles, PdfReader.GetPdfObject(objSpec) as PdfDictionary);
                }
            }
            for (int intPage = 1; intPage <= objReader.NumberOfPages; intPage++)
            {
                PdfArray objAnnotations = objReader.GetPageN(intPage).GetAsArray(PdfName.Annots);
                for (int intIndex = 0; objAnnotations != null && intIndex < objAnnotations.Size; intIndex++)
                {
                    PdfDictionary objAnnotation = objAnnotations.GetAsDict(intIndex);
                    if (objAnnotation != null && PdfName.Fileattachment.Equals(objAnnotation.GetAsName(PdfName.Subtype)))
                    {
                        AddFileSpecification(colFiles, objAnnotation.GetAsDict(PdfName.Fs));
                    }
                }
            }
            return colFiles;
        }

        private static void AddFileSpecification(List<KeyValuePair<string, PdfDictionary>> colFiles, PdfDictionary objSpec)
        {
            string strName = FileName(objSpec);
            if (strName != null)
            {
                colFiles.Add(new KeyValuePair<string, PdfDictionary>(strName, objSpec));
            }
        }

        /// <summary>
        /// The name of the file a specification embeds; null when it embeds none.
        /// </summary>
        private static string FileName(PdfDictionary objSpec)
        {
            PdfString objName = objSpec == null ? null : objSpec.GetAsString(PdfName.Uf) ?? objSpec.GetAsString(PdfName.F);
            return objName != null && objSpec.GetAsDict(new PdfName("EF")) != null ? objName.ToUnicodeString() : null;
        }

        /// <summary>
        /// Takes the given file specifications out of a name tree node and its kids.
        /// </summary>
        private static void RemoveFromNameTree(PdfDictionary objNode, HashSet<PdfDictionary> colSpecs)
        {
            PdfArray objEntries = objNode?.GetAsArray(PdfName.Names);
            if (objEntries != null)
            {
                PdfArray objKept = new PdfArray();
                for (int intIndex = 0; intIndex + 1 < objEntries.Size; intIndex += 2)
                {
                    if (!colSpecs.Contains(PdfReader.GetPdfObject(objEntries[intIndex + 1]) as PdfDictionary))
                    {
                        objKept.Add(objEntries[intIndex]);
                        objKept.Add(objEntries[intIndex + 1]);
                    }
                }
                objNode.Put(PdfName.Names, objKept);
            }
            PdfArray objKids = objNode?.GetAsArray(PdfName.Kids);
            for (int intIndex = 0; objKids != null && intIndex < objKids.Size; intIndex++)
            {
                RemoveFromNameTree(objKids.GetAsDict(intIndex), colSpecs);
            }
        }

        private static byte[] GetFileBytes(PdfDictionary objSpec)
        {
            return PdfReader.GetStreamBytes((PrStream)PdfReader.GetPdfObject(objSpec.GetAsDict(new PdfName("EF")).Get(PdfName.F)));
        }

        /// <summary>
        /// The number of the PDF's embedded files; -1 when the password does not open it.
        /// </summary>
        public static int GetAttachmentsCount(string strPdf, ref string strPassword)
        {
            PdfReader objReader = OpenWithPassword(strPdf, strPassword);
            return objReader == null ? -1 : GetEmbeddedFiles(objReader).Count;
        }

        /// <summary>
        /// Asks for the password of a PDF that needs one until it opens the PDF or the user gives
        /// none; a wrong one is reported.
        /// </summary>
        private static PdfReader OpenAskingPassword(string strPdf, ref string strPassword)
        {
            PdfReader objReader = OpenWithPassword(strPdf, strPassword);
            while (objReader == null)
            {
                string strEntered = Interaction.InputBox("The PDF " + mFileHandling.fncGetFileName(strPdf) + " is protected. Enter its password:", "Password");
                if (strEntered == "")
                {
                    return null;
                }
                objReader = OpenWithPassword(strPdf, strEntered);
                if (objReader == null)
                {
                    Interaction.MsgBox("The password is not correct.", MsgBoxStyle.Exclamation, LorsaRix.Common.Gui.GuiException.ProgramName);
                }
                else
                {
                    strPassword = strEntered;
                }
            }
            return objReader;
        }

        /// <summary>
        /// Lists the PDF's embedded files in the list, each with an icon of its type.
        /// </summary>
        public static void LoadAttachmentsInfoToListView(string strPdf, ref ListView lvList, ref ImageList ilIcons, ref string strPassword)
        {
            lvList.Items.Clear();
            PdfReader objReader = OpenAskingPassword(strPdf, ref strPassword);
            if (objReader == null)
            {
                return;
            }
            lvList.SmallImageList = ilIcons;
            foreach (KeyValuePair<string, PdfDictionary> objFile in GetEmbeddedFiles(objReader))
            {
                string strType = Strings.LCase(mFileHandling.GetExtensionNameWithoutDotFromFileName(objFile.Key));
                if (!ilIcons.Images.ContainsKey(strType))
                {
                    ilIcons.Images.Add(strType, new Bitmap(16, 16));
                }
                lvList.Items.Add(objFile.Key, objFile.Key, strType);
            }
        }

        /// <summary>
        /// Writes the embedded files that the filter of the settings takes into the folder, named
        /// and replacing as the settings say, and removes the PDF's embedded files where the
        /// settings ask; returns the names written, joined by ",".
        /// </summary>
        public static string ExtractAttachmentsFromPdfFile(string strPdf, string strOutputFolder, ref string strPassword)
        {
            PdfReader objReader = OpenWithPassword(strPdf, strPassword);
            if (objReader == null)
            {
                return "";
            }
            cSettings objSettings = mGlobal.objGlobalSettings;
            List<string> colWritten = new List<string>();
            HashSet<PdfDictionary> colExtracted = new HashSet<PdfDictionary>();
            foreach (KeyValuePair<string, PdfDictionary> objFile in GetEmbeddedFiles(objReader))
            {
                bool blnTaken = objSettings.intFilter == 1 ? objSettings.objFilterExtensions.dicList.ContainsKey(mFileHandling.GetExtensionNameWithoutDotFromFileName(objFile.Key))
                    : objSettings.intFilter == 2 ? objFile.Key.IndexOf(objSettings.FilterName, StringComparison.OrdinalIgnoreCase) >= 0 : true;
                string strName = (objSettings.intAttachmentNaming == 1 ? mFileHandling.GetFileNameWithoutExtension(strPdf) + "_" : "") + objFile.Key;
                if (blnTaken && WriteFile(GetFileBytes(objFile.Value), strOutputFolder, strName, objSettings.intOverwritePolicy))
                {
                    colWritten.Add(strName);
                    colExtracted.Add(objFile.Value);
                }
            }
            if (objSettings.intRemoveAttachments != 0 && colWritten.Count > 0)
            {
                RemoveAttachments(objReader, strPdf, strPassword, colExtracted);
            }
            return string.Join(",", colWritten);
        }

        /// <summary>
        /// Writes the named embedded files into the folder, numbering a name that stands there;
        /// returns how many were written.
        /// </summary>
        public static int ExtractAttachmentsFromPdfFile(string strPdf, Collection colNames, string strOutputFolder, ref string strPassword)
        {
            PdfReader objReader = OpenAskingPassword(strPdf, ref strPassword);
            if (objReader == null)
            {
                return 0;
            }
            int intWritten = 0;
            foreach (KeyValuePair<string, PdfDictionary> objFile in GetEmbeddedFiles(objReader).Where(f => colNames.Contains(f.Key)))
            {
                intWritten += WriteFile(GetFileBytes(objFile.Value), strOutputFolder, objFile.Key, 2) ? 1 : 0;
            }
            return intWritten;
        }

        private static bool WriteFile(byte[] bytData, string strFolder, string strName, int intOverwritePolicy)
        {
            Directory.CreateDirectory(strFolder);
            string strFile = mFileHandling.fncClearEndSlash(strFolder) + "\\" + mFileHandling.GetValidWindowsFileName(strName);
            if (File.Exists(strFile) && intOverwritePolicy == 0)
            {
                return false;
            }
            File.WriteAllBytes(intOverwritePolicy == 2 ? mFileHandling.GetFileNamePathWithoutOverwriting(strFile) : strFile, bytData);
            return true;
        }

        /// <summary>
        /// Rewrites the PDF that the reader read without the given embedded files, in its
        /// EmbeddedFiles name tree and its file attachment annotations, and without their data; an
        /// encrypted PDF keeps its password and permissions.
        /// </summary>
        private static void RemoveAttachments(PdfReader objReader, string strPdf, string strPassword, HashSet<PdfDictionary> colSpecs)
        {
            PdfReader.AllowOpenWithFullPermissions = true;
            RemoveFromNameTree(objReader.Catalog.GetAsDict(PdfName.Names)?.GetAsDict(PdfName.Embeddedfiles), colSpecs);
            for (int intPage = 1; intPage <= objReader.NumberOfPages; intPage++)
            {
                PdfDictionary objPage = objReader.GetPageN(intPage);
                PdfArray objAnnotations = objPage.GetAsArray(PdfName.Annots);
                if (objAnnotations != null)
                {
                    PdfArray objKept = new PdfArray();
                    for (int intIndex = 0; intIndex < objAnnotations.Size; intIndex++)
                    {
                        PdfDictionary objAnnotation = objAnnotations.GetAsDict(intIndex);
                        if (!PdfName.Fileattachment.Equals(objAnnotation?.GetAsName(PdfName.Subtype)) || !colSpecs.Contains(objAnnotation.GetAsDict(PdfName.Fs)))
                        {
                            objKept.Add(objAnnotations[intIndex]);
                        }
                    }
                    objPage.Put(PdfName.Annots, objKept);
                }
            }
            objReader.RemoveUnusedObjects();
            MemoryStream objOut = new MemoryStream();
            PdfStamper objStamper = new PdfStamper(objReader, objOut);
            if (objReader.IsEncrypted())
            {
                // Opened with the owner password, the user password is worked out from it.
                byte[] bytPassword = string.IsNullOrEmpty(strPassword) ? null : Encoding.UTF8.GetBytes(strPassword);
                byte[] bytUserPassword = objReader.ComputeUserPassword();
                objStamper.SetEncryption(bytUserPassword ?? bytPassword, bytUserPassword == null ? null : bytPassword, objReader.Permissions, objReader.GetCryptoMode());
            }
            objStamper.Close();
            File.WriteAllBytes(strPdf, objOut.ToArray());
        }
    }
}
