namespace SignatureTool
{
    internal partial class SignCommandRunner
    {
        /// <summary>
        /// Chương trình ký ngoài tiến trình (SOLDAZO.SignUtil.exe): argv[1] = base64(đường dẫn file tham số),
        /// kết quả ghi ra stdout (base64 JSON), mã thoát = SignStateType.
        /// </summary>
        [System.STAThread]
        private static void Main(string[] args)
        {
            Run(args);
        }
    }
}
