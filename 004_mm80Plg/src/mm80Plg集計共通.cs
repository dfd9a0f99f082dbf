/*
 * Holds the plugin's shared static state: lazily created web and link helpers, the active
 * organization object, a progress event and an error list. The aggregation-condition folder
 * manager is created once, but it is re-initialized with the current output folder on every read
 * of its property. SetProgressMessage forwards its text to the mmProgress subscribers.
 */
using System.Collections.Generic;
using Norrevo.Multimarker.mm50Colums;

namespace mm80Plg集計
{
#region 共通集計システム
    public static class mm80Plg集計共通
    {
        public const string SQL_ALIAS_健診 = "mm";
        public static mmp80集計条件フォルダ管理 x集計条件フォルダ管理;

        public static skWeb xWebManager;
        public static skWeb web管理
        {
            get
            {
                if (xWebManager == null) xWebManager = new skWeb();
                return xWebManager;
            }
        }

        public static skWebリンク管理 xLinkManager;
        public static skWebリンク管理 リンク管理
        {
            get
            {
                if (xLinkManager == null) xLinkManager = new skWebリンク管理();
                return xLinkManager;
            }
        }


        public static mm50simple.mm団体 mmActive団体;

        public delegate void ProcessEventShow(string Message);
        public static event ProcessEventShow mmProgress;

        public static mmp80集計条件フォルダ管理 mm集計条件フォルダ管理
        {
            get
            {
                if (x集計条件フォルダ管理 == null)
                {
                    x集計条件フォルダ管理 = new mmp80集計条件フォルダ管理();
                }
                // doInit runs on each access and not only on creation, so every read rebinds the
                // manager to whatever output folder the environment holds at that moment.
                x集計条件フォルダ管理.doInit(mm50simple.実行環境.フォルダ.出力先フォルダ);
                return x集計条件フォルダ管理;
            }
        }

        public static void SetProgressMessage(string s)
        {
            mmProgress(s);
        }

        public static List<string> mmErrXmlList = new List<string>();
    }
    
    #endregion
}
