namespace mm50simple
{
    public class mm団体 { public int id; }
}
