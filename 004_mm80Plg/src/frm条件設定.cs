/*
 * Defines the two condition-list kinds, population as 1 and additional conditions as 2.
 */
namespace mm80Plg集計
{
    /// <summary>
    /// 条件一覧編集の種類（uc条件一覧編集.FormType の値）
    /// </summary>
    public static class frm条件設定
    {
        public enum 条件設定Type
        {
            母集団 = 1,
            追加条件 = 2
        }
    }
}
