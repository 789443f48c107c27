/*
 * Enum with two values, 0 and 1, so default(TransFileType) is TRANS_FILE_TYPE.
 */
namespace Core.Utils
{
    public enum TransFileType
    {
        TRANS_FILE_TYPE = 0,
        REG_FILE_TYPE = 1,
    }
}
