using System;
using System.Security.Cryptography.X509Certificates;

namespace PrivoRio.Signatures
{
    /// <summary>
    /// Properties that is used to sign PDF document
    /// </summary>
    public class PdfSigner
    {
        private int _page, _llx, _lly, _urx, _ury;
        private string _signer, _signingTime, _description, _imageBase64;
        private bool _onlyDescription, _validationOption, _setImageBackground;
        private string _sigColorRGB;
        private int _sigTextSize;
        private int[] _pagesArray;
        private string _certificateSerial;

        /// <summary>
        /// Initialize a new instance of PdfSigner
        /// </summary>
        public PdfSigner()
        {

            this._page = 1;
            //Determines signature coordinates
            this._llx = 0;
            this._lly = 100;
            this._urx = 100;
            this._ury = 150;
        }


        /// <summary>
        /// Page will be signed.
        /// </summary>
        public int page
        {
            get { return _page; }
            set { _page = value; }
        }


        /// <summary>
        /// Bottom-left x-coordniate of signature block.
        /// </summary>
        public int llx
        {
            get { return _llx; }
            set { _llx = value; }
        }


        /// <summary>
        /// Bottom-left y-coordniate of signature block.
        /// </summary>
        public int lly
        {
            get { return _lly; }
            set { _lly = value; }
        }



        /// <summary>
        /// Top-right x-coordniate of signature block.
        /// </summary>
        public int urx
        {
            get { return _urx; }
            set { _urx = value; }
        }


        /// <summary>
        /// Top-right y-coordniate of signature block.
        /// </summary>
        public int ury
        {
            get { return _ury; }
            set { _ury = value; }
        }


        /// <summary>
        /// Name of signer.
        /// </summary>
        public string Signer
        {
            get { return _signer; }
            set { _signer = value; }
        }


        /// <summary>
        /// Signing time description.
        /// </summary>
        public string SigningTime
        {
            get { return _signingTime; }
            set { _signingTime = value; }
        }


        /// <summary>
        /// Description of signing purpose.
        /// </summary>
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }


        /// <summary>
        /// The custom signature image to be include in signature block
        /// </summary>
        public string ImageBase64
        {
            get { return _imageBase64; }
            set { _imageBase64 = value; }
        }


        /// <summary>
        /// True if show only description in signature block.
        /// </summary>
        public bool OnlyDescription
        {
            get { return _onlyDescription; }
            set { _onlyDescription = value; }
        }


        /// <summary>
        /// True if hide all content and show only validation information in signature block (Content signed in and bottom area with any enterprise title)
        /// </summary>
        public bool ValidationOption
        {
            get { return _validationOption; }
            set { _validationOption = value; }
        }

        /// <summary>
        /// Set Image as background or not (Original is on the right)
        /// </summary>
        public bool SetImageBackground
        {
            get { return _setImageBackground; }
            set { _setImageBackground = value; }
        }


        /// <summary>
        /// Set the Color for Signature Text
        /// 
        /// Example : 
        ///  Black – 0,0,0
        ///  Red – 102, 10, 16
        /// </summary>
        public string SigColorRGB
        {
            get { return _sigColorRGB; }
            set { _sigColorRGB = value; }
        }

        /// <summary>
        /// Set the Size for Signature Text
        /// 
        /// Example: 
        /// The default size is 10
        /// </summary>
        public int SigTextSize
        {
            get { return _sigTextSize; }
            set { _sigTextSize = value; }
        }

        /// <summary>
        /// Set the Array of Pages to be signed
        /// 
        /// Example: 
        /// If there is nothing in and empty it will sign  all pages
        /// If there is a array then it will sign the page that being indexed in the array
        /// </summary>
        public int[] PagesArray
        {
            get { return _pagesArray; }
            set { _pagesArray = value; }
        }




        ///<summary>
        /// certificate Serial Hex 
        /// 
        /// Example: 
        /// 58e2c9344b03484b48be5025b9e22e94
        ///</summary>
        public string CertificateSerial
        {
            get { return _certificateSerial; }
            set { _certificateSerial = value; }
        }

    }
}
