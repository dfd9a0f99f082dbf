/*
 * Builds the year-over-year change table, which compares each person's previous-year category with
 * their current-year category, plus a drill-down list behind each count cell. xSqlBase pairs a
 * previous-year population (t1) with a current-year population (t2) on the personal key, and every
 * count query and drill-down filter is built on that pairing. do集計 calls xDo集計_概要 before
 * xDo集計_概要_増減 because the first one fills the instance fields xUDCount and xUDPCount and the
 * second one only reads them. Callers must use the same instance for both steps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Norrevo.Multimarker.mm50Colums;
using System.Diagnostics;
using System.Windows.Forms;
using mm50simple;

namespace mm80Plg集計
	{
	public class sk集計表_変化表
		{
		#region Construct
		public sk集計表_変化表(sk管理 sk)
			{
			skMng=sk;
			}
		#endregion

		#region Public
		public List<sk集計結果表> do集計(sk集計 sk,int page)
			{
			// Every row, column and grouping depends on these conditions, so an empty list is
			// rejected before any SQL runs.
			if(sk.変化図設定.縦軸条件List.Count==0) { throw new Exception("縦軸条件が設定されていません。設定してください。"); }

			List<sk集計結果表> coList=new List<sk集計結果表>();
			mm80Plg集計共通.SetProgressMessage("集計中：変化表 対象者を選択中");
			xOnBegin集計(sk);

			// 概要表(人数、元データ無し人数を集計できること）
			{
			sk集計結果表 refT=xDo集計_概要(sk,sk.変化図設定.縦軸条件List);
			refT.title=sk.desc+"（概要）";
			coList.Add(refT);

			// 増減表（人数をもとに 増減、の人数算出）
			refT=xDo集計_概要_増減();
			coList.Add(refT);
			}

			// The two tables above are added even when the join matches nobody; on zero, a
			// message-only table is appended after them.
			int nCount=xGetCount(sk);
			if(nCount==0)
				{
				// メッセージだけの集計表を作る
				sk集計結果表 refT=new sk集計結果表();
				refT.setData(1,0,"データが見つかりませんでした。");
				refT.setData(1,1,skMng.get集計年度(sk.変化図設定.前年度).ToString()+"年度と"+skMng.get集計年度(0).ToString()+"年度で共通する人のデータがありません。");
				coList.Add(refT);
				}
			else mm80Plg集計共通.SetProgressMessage("集計中：変化表 本体");

			return coList;
			}

		public sk集計結果表 do集計_一覧表(sk集計 sk,int Row,int Col,int page)
		{
			List<sk集計結果表> coList = new List<sk集計結果表>();
			sk条件 tJ;sk条件 tR;
			string sName="";
			string sSql="";
			string sqlGlobal="";
			if(!sk.変化図設定.is一覧表表示)
			{
				#region 変化図一覧
				// Row 0 and column 0 are header cells, so "1=0" gives a filter that matches no
				// rows.
				if(Row == 0 && Col == 0)
				{
					sSql = "1=0";
				}
				else if(Col == 2)
				{
					// Column 2 holds the compared count for a row, so only the row's previous-year
					// condition on t1 is applied.
					tJ=sk.変化図設定.縦軸条件List[Row-1];
					sSql=xSqlBase(sk)+" and "+tJ.getSqlWhereEx("t1.");
					sName=tJ.ColName;
				}
				else if(Row == 0)
				{ 
					sSql = "1=0";
				}
				else
				{
					tJ=skSetting(sk).縦軸条件List[Row-1];
					// Category count cells sit on odd columns 3, 5, 7…; for odd Col this evaluates
					// to (Col-3)/2, e.g. Col=5 gives 5-(2+2)=1, so it selects the second
					// condition.
					tR=skSetting(sk).縦軸条件List[Col-((int)Math.Round((Col-1)*0.5)+2)];
					sName=tJ.ColName;
					// Row condition is tested on the previous-year side (t1) and column condition
					// on the current-year side (t2).
					sSql=xSqlBase(sk)+" and "+tR.getSqlWhereEx("t2.")+" and "+tJ.getSqlWhereEx("t1.");
					Debug.WriteLine(sSql);
				}
				sk集計表_変化図一覧 refS=new sk集計表_変化図一覧(skMng);
				coList=refS.do集計(sk,true,sSql,page);
				sqlGlobal = "";
				#endregion
			}
			else
			{
				#region 一覧表
				// In list mode the results are filtered by checkup data number, so the join is
				// wrapped in an IN subquery returning t2's numbers.
				string sqlWhere=sk.getSqlWhere前提条件(true);
				if(Row == 0 && Col == 0)
				{
					sSql = "1=0";
				}
				else if(Col == 1)
				{
					tJ=sk.変化図設定.縦軸条件List[Row-1];
					// Column 1 is the plain previous-year count, so no join is used here, only the
					// row condition and the premise conditions.
					sSql=tJ.getSqlWhere()+" and "+sqlWhere;
					sName=tJ.title;
				}
				else if(Col ==2)
				{
					tJ=sk.変化図設定.縦軸条件List[Row-1];
					sSql="[健診_健診データ番号] in (select "+ "t2" + ".[健診_健診データ番号] "+xSqlBase(sk)+" and "+tJ.getSqlWhereEx("t1.")+")";
					sName=tJ.title;
					Debug.WriteLine(sSql);
				}
				else if(Row == 0)
				{ 
					sSql = "1=0";
				}
				else
				{
					tJ=skSetting(sk).縦軸条件List[Row-1];
					tR=skSetting(sk).縦軸条件List[Col-((int)Math.Round((Col-1)*0.5)+2)];
					sName=tJ.title+" で "+tR.title;
					sSql="[健診_健診データ番号] in (select "+ "t2" + ".[健診_健診データ番号] "+xSqlBase(sk)+" and "+tR.getSqlWhereEx("t2.")+" and "+tJ.getSqlWhereEx("t1.")+")";
					Debug.WriteLine(sSql);
				}
				sk集計表_一覧表 refH=new sk集計表_一覧表(skMng);
				// The list is run with the manager's default list settings, and the change-table
				// settings are passed along as an extra argument.
				sk集計 refSk=skMng.defaultSk一覧表;
				coList=refH.do集計(refSk,true,sSql,page,sk);
				// Only list mode stores its filter on the result; the change-list branch leaves
				// sqlFilter empty.
				sqlGlobal = sSql;
				#endregion
			}

			// change title
			sk集計結果表 refOut=coList[0];
			// The id encodes the cell, e.g. name "A", Row 2, Col 5 gives "A_2_5".
			refOut.id=sk.name+"_"+Row+"_"+Col;
			refOut.title=sk.desc+" - "+sName;
			refOut.sqlFilter = sqlGlobal;

			return refOut;
			}

		public string GetSqlWhere母集団(sk集計 sk,int y,string tablePre)
		{
			// 母集団のデフォルトを見る
			// y==0 means the current year, which is population index 2. Any other value uses the
			// previous-year population.
			return y==0? xGetSqlWhere母集団(sk,2,tablePre):xGetSqlWhere母集団(sk,1,tablePre);

		}
		#endregion

		#region Private
		private sk変化図設定 skSetting(sk集計 sk)
			{
			return sk.変化図設定;
			}

		private void xOnBegin集計(sk集計 sk)
			{
			}

		/// <summary>
		/// Table layout: column 0 holds condition titles, column 1 the previous-year head count,
		/// and column 2 the compared count. Each condition x then takes a count column at 3+2x and
		/// a percentage column at 4+2x. Rows 1..n follow the condition order, and row n+1 is the
		/// total.
		/// </summary>
		private sk集計結果表 xDo集計_概要(sk集計 sk,List<sk条件> coCn)
			{
			sk集計結果表 refT;
			int x,y,yLast=0;
			refT=new sk集計結果表();

			sk条件 tCn;
			string title2,sSql;
			var tタイトル=sk.変化図設定.mmデータ項目.カテゴリ.タイトル;

			#region 表見出し
			refT.title=tタイトル+"値の変化";
			refT.styleSheetClass="list";
			refT.cssColClass[0]="cond";
			for(x=1;x<=5*2+1+2;x++) { refT.cssColClass[x]="data"; }

			refT.setData(-1,0,"　");
			refT.setData(-1,2,"　");

			// 今年度の項目を入れる
			title2=skMng.get集計年度(0).ToString()+"年度";
			// Checkup-count suffix: 0 means all checkups, 1 means the first, any higher value
			// reads as that count or later.
			if(skMng.get集計健診回数(0)==0) { title2+="(すべて)"; }
			else if(skMng.get集計健診回数(0)==1) { title2=title2+"("+skMng.get集計健診回数(0).ToString()+"回目)"; }
			else { title2=title2+"("+skMng.get集計健診回数(0).ToString()+"回目以降)"; }
			refT.setData(-1,3,title2);

			// 前年度の項目を入れる
			title2=skMng.get集計年度(sk.変化図設定.前年度).ToString()+"年度受けた人数";
			if(sk.変化図設定.前年度健診回数==0) { title2+="(すべて)"; }
			else if(sk.変化図設定.前年度健診回数==1) { title2=title2+"("+sk.変化図設定.前年度健診回数.ToString()+"回目)"; }
			else { title2=title2+"("+sk.変化図設定.前年度健診回数.ToString()+"回目以降)"; }
			refT.setData(0,0,title2);
			refT.setData(0,2,"比較できた人数");
			for(y=0;y<System.Linq.Enumerable.Count(coCn);y++)
				{
				tCn=coCn[y];
				refT.setData(y+1,0,tCn.title);
				}
			for(x=0;x<System.Linq.Enumerable.Count(coCn);x++)
				{
				tCn=coCn[x];
				refT.setData(0,1+((x+1)*2),tCn.title);

				}
			// After the loop y equals the condition count, so the total lands on row n+1.
			refT.setData(y+1,0,"合計")	;
			#endregion

			#region Get ZenKinGen
			Array.Clear(nZKGCount,0,nZKGCount.Length);
			// Clearing before resizing matters because Resize keeps existing values; the totals
			// restart from zero on each call.
			Array.Resize(ref nZKGCount,2);
			skエンジンBasic refEn=new skエンジンBasic();
			string sql前一年度=refEn.GetSql軸条件with表名(coCn,true,"t1.");

			string[] coWhere=new string[2];
			coWhere[0]=xGetSqlWhere母集団(sk,1,"t1");
			coWhere[1]=xGetSqlWhere母集団(sk,2,"t1");

			// The g column is expected to be the 1-based row of the matched condition; tc1 counts
			// previous-year population members in each group.
			sSql="select {sqlGroup} as g, \r\n"+
				"count(case when {a0} then 1 end) as tc1, \r\n"+
				"count(case when {a1} then 1 end) as tc2 \r\n"+
				"from {sqlTableName} as t1 \r\n"+
				"group by {sqlGroup}\r\n"+
				"            ";
			sSql=sSql.Replace("{sqlGroup}",sql前一年度).Replace("{a0}",coWhere[0])
				.Replace("{a1}",coWhere[1]).Replace("{sqlTableName}",mm80Plg集計共通.mmActive団体.Tables.sql共通)
				.Replace("{sqlGroup}",sql前一年度);

			var coResult=mm40Database.doSqlQuery(sSql);
			for(int iLine=0;iLine<coResult.Rows.Count;iLine++)
				{
				yLast=mm40Database.sqlCInt(coResult.Rows[iLine]["g"]);
				// Group values outside 1..n fall outside the table and are dropped, including from
				// the total.
				if(yLast<=0 || yLast>System.Linq.Enumerable.Count(coCn))
					{
					continue;
					}
				refT.setData(yLast,1,mm40Database.sqlCInt(coResult.Rows[iLine]["tc1"]).ToString());
				nZKGCount[0]+=mm40Database.sqlCInt(coResult.Rows[iLine]["tc1"]);
				}
			#endregion
			#region Get Cross
			Array.Clear(sqlCount,0,sqlCount.Length);
			var coJoin=refEn.GetSql軸条件cnv横条件(coCn,"t2.");
			Array.Resize(ref sqlCount,System.Linq.Enumerable.Count(coJoin));
			for(int iJoin=0;iJoin<System.Linq.Enumerable.Count(coJoin);iJoin++)
				{
				// Each cross expression gets the suffix c1, c2…, and the result loop reads the
				// columns back by those names.
				sqlCount[iJoin]=coJoin[iJoin]+"c"+(iJoin+1).ToString();
				}

			// c is the number of people matched in both years for the row; c1..cn split them by
			// current-year category.
			sSql="select {sqlGroup} as g, count(t1.[健診_健診データ番号]) as c,{Join}\r\n, count(*) {sqlBase} group by {sqlGroup}\r\n            ";
			sSql=sSql.Replace("{sqlGroup}",sql前一年度).Replace("{Join}",string.Join(",",sqlCount)).Replace("{sqlBase}",xSqlBase(sk));
			#endregion
			#region クロス集計
			Array.Clear(nGCount,0,nGCount.Length);
			Array.Resize(ref nGCount,coJoin.Count+1);
			long[] nUpDown=new long[3];
			sk集計結果データ refData=new sk集計結果データ();
			int colBase=1;

			var resultTable=mm40Database.doSqlQuery(sSql);
			for(int iLine=0;iLine<resultTable.Rows.Count;iLine++)
				{
				yLast=mm40Database.sqlCInt(resultTable.Rows[iLine]["g"]);
				if(yLast<=0 || yLast>System.Linq.Enumerable.Count(coJoin))
					{
					continue;
					}

				// 初期化
				Array.Clear(nCount,0,nCount.Length);
				// Resize pads with zeros when it grows, so every result row starts from an
				// all-zero nCount.
				Array.Resize(ref nCount,coJoin.Count+1);
				nCount[0]=mm40Database.sqlCLong(resultTable.Rows[iLine]["c"]);
				nGCount[0]+=mm40Database.sqlCLong(resultTable.Rows[iLine]["c"]);

				// 全て備わったデータ数を取得
				for(int iCross=1;iCross<=System.Linq.Enumerable.Count(coJoin);iCross++)
					{
					nCount[iCross]=mm40Database.sqlCLong(resultTable.Rows[iLine]["c"+iCross.ToString()]);
					nGCount[iCross]+=mm40Database.sqlCLong(resultTable.Rows[iLine]["c"+iCross.ToString()]);
					}

				// 表示
				refT.setData(yLast,colBase+1,xGetHtmlCount(nCount[0],yLast,colBase+1,sk));
				for(int iCross=1;iCross<=coJoin.Count;iCross++)
					{
					refData.setData(nCount[iCross],nCount[0]);
					refT.setData(yLast,colBase+(iCross*2),xGetHtmlCount(refData.Count,yLast,colBase+(iCross*2),sk));

					refT.setData(yLast,colBase+(iCross*2)+1,refData.PercentageTitle());
					// A row index greater than the column index means the person moved to an
					// earlier category, counted as a decrease; e.g. row 3 to column 1. Equal
					// indexes count as unchanged and get no highlight.
					if(yLast>iCross)
						{
						// 減少
						nUpDown[0]+=nCount[iCross];
						refT.setCellProfile(yLast,colBase+(iCross*2),"mark4");
						refT.setCellProfile(yLast,colBase+(iCross*2)+1,"mark4");
					}
					else if(yLast==iCross)
						{
						// 変化なし
						nUpDown[1]+=nCount[iCross];
						continue;
						}
					else if(yLast<iCross)
						{
						// 増加
						nUpDown[2]+=nCount[iCross];
						refT.setCellProfile(yLast,colBase+(iCross*2),"mark7");
						refT.setCellProfile(yLast,colBase+(iCross*2)+1,"mark7");
						}
					}
				}
			// yLast still holds the last g read; when it is nonzero the totals row is written at
			// coJoin.Count+1.
			if(yLast!=0) { 
				yLast=coJoin.Count;
				refT.setData(yLast+1,colBase,nZKGCount[0].ToString());
				refT.setData(yLast+1,colBase+1,nGCount[0].ToString());
				for(int iCross=1;iCross<=coJoin.Count;iCross++)
					{
					refData.setData(nGCount[iCross],nGCount[0]);
					refT.setData(yLast+1,colBase+(iCross*2),nGCount[iCross].ToString());
					refT.setData(yLast+1,colBase+(iCross*2)+1,refData.PercentageTitle());
					}
				}

			// 累計を集計表所属データに入れる
			for(int iCross=0;iCross<=2;iCross++)
				{
				// Each percentage uses the total compared count as its denominator. Index 0 is
				// decrease, 1 unchanged and 2 increase.
				refData.setData(nUpDown[iCross],nGCount[0]);
				xUDCount[iCross]=nUpDown[iCross];
				xUDPCount[iCross]=refData.PercentageTitle();
				}
			#endregion

			return refT;
			}

		int xGetCount(sk集計 sk)
		{
			// Prefixing a select to the shared FROM clause gives the number of people present in
			// both years.
			string sSql="select count(t1.[健診_健診データ番号]) {sqlBase}";
			sSql=sSql.Replace("{sqlBase}",xSqlBase(sk));

			int nCount=0;
			DataTable coTable=mm40Database.doSqlQuery(sSql);
			if(coTable.Rows.Count>0){ nCount=mm40Database.sqlCInt(coTable.Rows[0][0].ToString()); }
			return nCount;
		}

		/// <summary>
		/// The result starts at "from" with a WHERE of the person-key join, so callers prepend a
		/// select and can append " and …" conditions.
		/// </summary>
		string xSqlBase(sk集計 sk)
		{
			string[] sWhere=new string[2];
			sWhere[0]=xGetSqlWhere母集団(sk,1,"t1");
			sWhere[1]=xGetSqlWhere母集団(sk,2,"t2");

			string sql = "from \r\n" +
		"(select * from {sqltableName} as t1 where {a0}) as t1, \r\n" +
			"(select * from {sqltableName} as t2 where {a1}) as t2 \r\n" +
			"where {Join}";
			string on個人識別 = mm50simple.mm個人識別.sqlOn個人識別キー(mm80Plg集計共通.mmActive団体, "t1", "t2");
			sql = sql.Replace("{sqltableName}", mm80Plg集計共通.mmActive団体.Tables.sql共通).Replace("{a0}", sWhere[0])
				.Replace("{a1}", sWhere[1])
				.Replace("{Join}",on個人識別);
			return sql;
		}

		/// <summary>
		/// Index 1 adds the previous-year checkup-count limit and Index 2 adds the current filter.
		/// Any other Index returns an empty string.
		/// </summary>
		string xGetSqlWhere母集団(sk集計 sk,int Index,string tablePre)
		{
			// 1:前年度
			// 2:今年度
			string sqlWhere="";

			switch(Index)
			{
			case 1:
				{ 
					// 前年度
					sqlWhere = xSqlWhere母集団(tablePre,sk.変化図設定.前年度, sk.前提条件List, sk.変化図設定.mmデータ項目);

					// 健診回数の条件を追加する
					string sqlAdd;
					switch(sk.変化図設定.前年度健診回数)
					{
					case 1: sqlAdd = tablePre+".[健診回数] = 1";break;
					case 2: sqlAdd = tablePre+".[健診回数] >= 2";break;
					// Values other than 1 or 2 add no checkup-count condition.
					default: sqlAdd="";break;
					}
					if(sqlAdd!="") { sqlWhere=sqlWhere+" and "+sqlAdd; }
				}
				break;
			case 2:
				{
					// 今年度
					string sqlAdd;
					sqlWhere = xSqlWhere母集団(tablePre,0, sk.変化図設定.mm今年度前提条件List, sk.変化図設定.mmデータ項目);
					sqlAdd=xGetSqlフィルタ条件With表名(tablePre);
					sqlWhere = sqlWhere + " and " + sqlAdd;
				}
				break;
			}

			return sqlWhere;
		}

		string xGetSqlフィルタ条件With表名(string tablePre)
		{
			// The global filter is parsed and emitted again so its columns carry the table prefix.
			string where全部 = skMng.getWhereQueryフィルタ条件();
			mmp80検索条件_SQL式 refFilt = new mmp80検索条件_SQL式();
			refFilt.doSet(null, where全部, "");
			return refFilt.getSqlWhereEx(tablePre);
		}

		string xSqlWhere母集団(string tableName,int y,List<sk条件> coCn,mm50列情報 変化列名)
		{
			string sqlWhere = skMng.mm母集団.getWhereQuery別年度条件(y);
			// The year condition comes unqualified, and both t1 and t2 have this column, so it is
			// prefixed here, e.g. "t1.[実施年月日]".
			sqlWhere =sqlWhere.Replace("[実施年月日]",tableName+".[実施年月日]");
			// People with no value in the change column are left out, so they are never compared.
			sqlWhere =sqlWhere + " and "+ tableName+".["+変化列名.列名+"] is not NULL";
			foreach(var cn in coCn)
				{
				sqlWhere =sqlWhere+ " and "+cn.getSqlWhereEx(tableName+".");
				}
			return sqlWhere;

		}

		// 増減の気持ちは表示専用なのでsk集計結果データクラス使わない
		sk集計結果表 xDo集計_概要_増減()
			{
			sk集計結果表 refT=new sk集計結果表();

			refT.setData(0,0,"減少した");
			refT.setData(0,1,"増加した");
			refT.setData(0,2,"変化なし");
			refT.setData(1,0,"　　"+xUDCount[0].ToString()+" 人　　"+xUDPCount[0]);
			refT.setCellProfile(1,0,"mark4");
			refT.setData(1,1,"　　"+xUDCount[2].ToString()+" 人　　"+xUDPCount[2]);
			refT.setCellProfile(1,1,"mark7");
			refT.setData(1,2,"　　"+xUDCount[1].ToString()+" 人　　"+xUDPCount[1]);

			return refT;
			}
		string xGetHtmlCount(long n,int Row,int Col,sk集計 sk)
			{
			string ret;
			// A zero count is shown as plain text with no link, since there would be nobody to
			// list.
			if(n==0) { ret="0"; }
			else 
				{
				string listKind=(sk.変化図設定.is一覧表表示==false)? "変化図":"一覧表";
				ret=mm80Plg集計共通.リンク管理.htmlLinkTo集計表内人数(n.ToString(),sk,skMng.get集計年度(0),Row,Col,listKind);
				}
			return ret;
			}
		# endregion

		#region ワーク
		sk管理 skMng;
		/// <summary>
		/// Work arrays shared across calls. The up/down arrays hold the decrease, unchanged and
		/// increase totals; the others are cleared and resized by xDo集計_概要.
		/// </summary>
		long[] xUDCount=new long[3];
		string[] xUDPCount=new string[3];

		long[] nZKGCount=new long[1];
		string[] sqlCount=new string[1];
		long[] nGCount=new long[1];
		long[] nCount=new long[1];
		#endregion
		}
	}
