// Stand-in for the host SDK's plug-in contract (mm50simple.mmPluginBase / mmPluginParameter).
using System;

namespace mm50simple
{
    public abstract class mmPluginBase
    {
        public abstract void doInit();
        public abstract void doShow(mmPluginParameter pa);
        public abstract void doExec(mmPluginParameter pa, int nType);
    }

    public class mmPluginParameter
    {
        public mm団体 団体;
        public DateTime 健診年度;
        public object 親フォーム;
        public string[] args;
    }
}
