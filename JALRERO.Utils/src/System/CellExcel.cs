namespace System
{
    /// <summary>
    /// Cột trong file excel (tên của giá trị là chữ cái của cột, giá trị là chỉ số cột từ 0)
    /// </summary>
    public enum CellExcel
    {
        Empty = -1,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        AA, AB, AC, AD, AE, AF, AG, AH, AI, AJ, AK, AL, AM, AN, AO, AP, AQ, AR, AS, AT, AU, AV, AW, AX, AY, AZ,
        BA, BB, BC, BD, BE, BF, BG, BH, BI, BJ, BK
    }
}
