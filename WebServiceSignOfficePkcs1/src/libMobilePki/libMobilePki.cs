/*
 * Runs a two-step hash-and-sign exchange for PDF and Office files, choosing a signer type by the
 * file's extension. GetHashValue creates a signer, asks it for a HashObject, and parks the signer
 * in the dictionary for its format, keyed by the object's RandomID. SetHashValue must come later
 * with that same HashObject and a path of the same format; it fetches the parked signer, passes
 * the object on to GetHash and drops the entry. Both dictionaries are shared state on the
 * instance, so every ID stays pending between the two calls.
 */
using Mobilpki_Helper.Helpers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using WebServiceSignOfficePkcs1;
using WebServiceSignOfficePkcs1.Lib;

namespace libMobilePki
{
    public partial class LibMobilePki
    {
        /// <summary>
        /// Set once, from the local clock, when the constructor runs.
        /// </summary>
        public DateTime DateTimeCreate { get; private set; }
        /// <summary>
        /// Contiene Lista delle chiavi di Transazione e le Given Data in Formato Pdf
        /// </summary>
        public Dictionary<string, HashSignPDF> DictionaryHashSignPDF { get; set; }
        /// <summary>
        /// Dictionary&lt;RandomID, HashSignOffice&gt;
        /// </summary>
        public Dictionary<string, HashSignOffice> DictionaryHashSignOffice { get; set; }

        public LibMobilePki()
        {
            RegisterInstance(this);
            // Both dictionaries start empty; entries exist only between a GetHashValue call and
            // the matching SetHashValue call.
            DictionaryHashSignPDF = new Dictionary<string, HashSignPDF>();
            DictionaryHashSignOffice = new Dictionary<string, HashSignOffice>();
            DateTimeCreate = DateTime.Now;
        }

        /// <summary>
        /// Returns the signer's HashObject, or null when SetHash yields null or the RandomID is
        /// already pending; any extension other than the six listed throws.
        /// </summary>
        public HashObject GetHashValue(string pathFile, string certBase64)
        {
            HashObject hObject = null;
            string extFile = Path.GetExtension(pathFile);
            #region Pdf
            // Extension matching ignores case, so "Report.PDF" gives ".PDF", lowered to ".pdf",
            // and takes this branch.
            if (extFile.ToLower().Trim().Equals(".pdf"))
            {
                HashSignPDF sign = new HashSignPDF();
                hObject = sign.SetHash(certBase64, pathFile);
                if (hObject == null)
                    return null;
                // On a duplicate ID the new signer is discarded and the existing entry is kept.
                if (DictionaryHashSignPDF.ContainsKey(hObject.RandomID))
                    return null;
                DictionaryHashSignPDF.Add(hObject.RandomID, sign);

            }
#endregion
            else if (extFile.ToLower().Trim().Equals(".ppt") || extFile.ToLower().Trim().Equals(".pts") || extFile.ToLower().Trim().Equals(".docx") || extFile.ToLower().Trim().Equals(".xlsx") || extFile.ToLower().Trim().Equals(".pptx"))
            {
                // The Office branch covers .ppt, .pts, .docx, .xlsx and .pptx, and repeats the PDF
                // steps with HashSignOffice.
                HashSignOffice sign2 = new HashSignOffice();
                hObject = sign2.SetHash(certBase64, pathFile); if (hObject == null)
                    return null;
                if (DictionaryHashSignOffice.ContainsKey(hObject.RandomID))
                    return null;
                DictionaryHashSignOffice.Add(hObject.RandomID, sign2);
            }

            else
                throw new Exception(Localizer.Localizer.GetString("FileNotValid"));
            
            return hObject;
        }

        /// <summary>
        /// The extension of pathFile, not the HashObject, picks which dictionary is searched, so a
        /// PDF ID passed with a .docx path is not found and gives null.
        /// </summary>
        public string SetHashValue(HashObject hashObject, string pathFile)
        {
            string ret = "";
            string extFile = Path.GetExtension(pathFile);

            #region Pdf
            if (extFile.ToLower().Trim().Equals(".pdf"))
            {

            
                // An unknown or already used RandomID returns null without calling the signer.
                if (!DictionaryHashSignPDF.ContainsKey(hashObject.RandomID))
                    return null;
                HashSignPDF sign = DictionaryHashSignPDF[hashObject.RandomID];
                try
                {
                    ret = sign.GetHash(hashObject, pathFile);
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    // Removal sits in finally, so the entry is dropped whether GetHash returns or
                    // throws; a second call with the same ID then returns null.
                    DictionaryHashSignPDF.Remove(hashObject.RandomID);
                }
            }
           #endregion
            else if (extFile.ToLower().Trim().Equals(".ppt") || extFile.ToLower().Trim().Equals(".pts") || extFile.ToLower().Trim().Equals(".docx") || extFile.ToLower().Trim().Equals(".xlsx") || extFile.ToLower().Trim().Equals(".pptx"))
            {

               
                if (!DictionaryHashSignOffice.ContainsKey(hashObject.RandomID))
                    return null;
                HashSignOffice sign = DictionaryHashSignOffice[hashObject.RandomID];
                try
                {
                    ret = sign.GetHash(hashObject, pathFile);
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    DictionaryHashSignOffice.Remove(hashObject.RandomID);
                }
            }
            else
                throw new Exception(Localizer.Localizer.GetString("FileNotValid"));
            // Holds the signer's GetHash result; the dictionary entry is already gone by this
            // point.
            return ret;

        }

    }



}
