/*
 * Holds one signing job's inputs and outcome as public fields that JavaScriptSerializer can read
 * and write. The sign state is a typed view over errorCode, and both constructors run Init before
 * assigning anything.
 */
using System.Web.Script.Serialization;

namespace JALRERO.Utils.Sign
{
    public partial class SignServiceParam
    {
        public string id;
        public string fileType;
        public string src;
        public string des;
        public string serial;
        public bool success;
        public bool exportSuccess;
        public int errorCode;
        public string message;

        /// <summary>
        /// ScriptIgnore keeps this property out of serialized output, so the state travels only as
        /// the integer errorCode.
        /// </summary>
        [ScriptIgnore]
        public SignStateType SignStateType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The cast is unchecked, so an errorCode with no named SignStateType value still
                // comes back as that number.
                return (SignStateType)errorCode;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                errorCode = (int)value;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SignServiceParam()
        {
            this.Init();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SignServiceParam(string id, string src, string des, string serial, string fileType)
        {
            // Init runs first, so the five arguments below replace anything it sets for these
            // fields.
            this.Init();
			
            this.id = id;
			
            this.src = src;
			
            this.des = des;
			
            this.serial = serial;
			
            this.fileType = fileType;
        }
    }
}
