namespace JALRERO.Utils.Sign
{
    public partial class SignServiceParam
    {
        /// <summary>Giá trị ban đầu: chưa ký, trạng thái Done.</summary>
        private void Init()
        {
            success = false;
            exportSuccess = false;
            errorCode = (int)SignStateType.Done;
            message = "";
        }
    }
}
