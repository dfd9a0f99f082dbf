/*
 * Keeps a favourites list of search-condition references, saved as XML and loaded the first time
 * 条件一覧 is read. Adding wraps a my-condition or a standard-condition name in a reference object,
 * rejects a title that is already present, appends it, saves the whole list and raises onAdded条件.
 * mmUpdate replaces the whole list, saves it and raises onChanged.
 */
using Microsoft.Win32;
using mm50simple;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml.Serialization;
namespace mm70toolbox検索条件
{
    /// <summary>
    /// The KnownType attributes let the data-contract serializer write and read the two reference
    /// subclasses held in the base-typed list.
    /// </summary>
    [System.Runtime.Serialization.DataContract(Namespace = "multimarker")]
    [System.Runtime.Serialization.KnownType(typeof(mm50検索条件_マイ条件参照))]
    [System.Runtime.Serialization.KnownType(typeof(mm50検索条件_標準条件参照))]
    class mmお気に入り条件
    {
        [System.Runtime.Serialization.DataMember]
        public List<mm50検索条件Base> 条件一覧 { get; set; }
    }

    class mmEngお気に入り条件
    {
        /// <summary>
        /// Null until the first read of 条件一覧 calls mmLoad, so code that uses this field directly
        /// must make sure that read has happened first.
        /// </summary>
        static List<mm50検索条件Base> lst条件
            = null;

        internal static List<mm50検索条件Base> 条件一覧
        {
            get
            {
                if (lst条件 == null)
                {
                    mmLoad();
                }
                return lst条件;
            }
        }

        internal static void mmAdd(mm50検索条件_マイ条件 scn)
        {
            mmAdd参照条件(new mm50検索条件_マイ条件参照(scn));
        }
        internal static void mmAdd(mmEng標準条件.mm標準条件_e name)
        {
            mmAdd参照条件(new mm50検索条件_標準条件参照(name));
        }



        static string mmXmlFilePath =
            mm50simple.実行環境.フォルダ.設定フォルダ + @"\" + "検索\\お気に入り.xml";

        internal static event EventHandler<mm50検索条件Base> onAdded条件;
        internal static event EventHandler<EventArgs> onChanged;

        static void mmAdd参照条件(mm50検索条件Base scnRef)
        {
            if (scnRef is mm50検索条件_マイ条件参照 == false
                && scnRef is mm50検索条件_標準条件参照 == false)
            {
                throw new ArgumentException("引数が参照条件でありません");
            }
            // Reading 条件一覧 here, before lst条件.Add below, is what loads the list. Duplicates are
            // found by comparing getタイトル text, not by object identity.
            if (条件一覧.Exists(scn => scn.getタイトル() == scnRef.getタイトル()))
            {
                throw new Exception("条件「" + scnRef.getタイトル()
                    + "」はお気に入りに追加されています");
            }

            lst条件.Add(scnRef);
            mmSave();
            onAdded条件?.Invoke(null, scnRef);
        }
        internal static void mmSave()
        {
            mmEngSave検索条件.doSave(mmXmlFilePath, new mmお気に入り条件 { 条件一覧 = lst条件 });
        }

        static void mmLoad()
        {
            if (File.Exists(mmXmlFilePath))
            {
                // Only the list inside the deserialized wrapper is kept. With no file, the
                // favourites start as an empty list rather than null.
                lst条件 = ((mmお気に入り条件)mmEngSave検索条件.doLoad(mmXmlFilePath, typeof(mmお気に入り条件))).条件一覧;
            }
            else
            {
                lst条件 = new List<mm50検索条件Base>();
            }
        }

        internal static void mmUpdate(List<mm50検索条件Base> lst)
        {
            lst条件 = lst;
            mmSave();
            // Both events are static, so they are raised with a null sender, and onChanged also
            // passes null arguments.
            onChanged?.Invoke(null, null);
        }


    }
}
