// Stand-in for the host SDK's person key (mm50simple.mm個人識別): a person is one [個人番号] in the organisation's common view.
namespace mm50simple
{
    public static class mm個人識別
    {
        public static string sqlOn個人識別キー(mm団体 dn, string a, string b) { return $"{a}.[個人番号] = {b}.[個人番号]"; }
        public static string sql列名(mm団体 dn, string prefix) { return prefix + "[個人番号]"; }
    }
}
