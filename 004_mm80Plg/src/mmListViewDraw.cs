/*
 * Switches a ListView to owner drawing with double buffering, and then paints every subitem
 * itself. Selected rows get the system highlight colours and a focus rectangle. Other rows use the
 * item's own fore and back colours. In the first column, the item's image is drawn before the
 * text, with equal margins on its top and left. Column headers keep default drawing. Each call to
 * SetOwnerDraw adds the two handlers again, so it is meant to be called once per ListView.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace mm80Plg集計
{
	public class mmListViewDraw
	{
		public void SetOwnerDraw(ListView lv)
		{
			//プロパティの値を変更
			lv.OwnerDraw = true;

			//DoubleBufferedプロパティの値を変更する
			//Typeオブジェクトを取得
			if (lv.OwnerDraw == true)
			{
				// DoubleBuffered is a protected property of Control, so it can only be set through
				// reflection with NonPublic; this reduces flicker while the cells are repainted.
				Type t = lv.GetType();
				//DoubleBufferedプロパティの値を変更
				t.InvokeMember(
					"DoubleBuffered",
					BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic,
					null,
					lv,
					new object[] { true });

				lv.DrawColumnHeader +=
					new DrawListViewColumnHeaderEventHandler(lvDrawColumnHeader);
				lv.DrawSubItem +=
					new DrawListViewSubItemEventHandler(lvDrawSubItem);
			}

		}

		private void lvDrawColumnHeader(
			object sender,
			DrawListViewColumnHeaderEventArgs e)
		{
			e.DrawDefault = true;
		}

		private void lvDrawSubItem(
			object sender,
			DrawListViewSubItemEventArgs e)
		{
			//背景の描画
			Rectangle rc = e.Bounds;
			// When the item is selected this holds a shared system brush, which must not be
			// disposed. Otherwise it holds a new SolidBrush that is disposed at the end of the
			// method. In both cases it is a SolidBrush, which the cast in the DrawText call relies
			// on.
			Brush textBrush;
			if (e.Item.Selected)
			{
				//項目が選択されている時
				textBrush = SystemBrushes.HighlightText;
				//背景を強調表示色で塗りつぶす
				e.Graphics.FillRectangle(
					SystemBrushes.Highlight, e.Bounds);
				//フォーカスの四角を描く
				e.DrawFocusRectangle(e.Item.Bounds);
			}
			else
			{
				//項目が選択されていない時
				//項目に設定された色で描画する
				textBrush = new SolidBrush(e.Item.ForeColor);
				//背景を項目に設定された色で塗りつぶす
				using (var backBrush = new SolidBrush(e.Item.BackColor))
				e.Graphics.FillRectangle(
					backBrush, e.Bounds);
			}

			if((e.ColumnIndex == 0) && (e.Item.ImageList != null))
			{

				//アイテムにイメージが表示されている場合、描画する
				if (e.Item.ImageKey != "" || e.Item.ImageIndex >= 0)
				{
					//リストに追加されているアイコンの取得
					Image img = null;
					// A non-empty ImageKey takes precedence over ImageIndex.
					if (e.Item.ImageKey != "")
					{
						img = e.Item.ImageList.Images[e.Item.ImageKey];
					}
					else if (e.Item.ImageIndex >= 0)
					{
						img = e.Item.ImageList.Images[e.Item.ImageIndex];
					}

					Rectangle rcImage = new Rectangle();
					rcImage.Size = e.Item.ImageList.ImageSize;
					rcImage.Location = rc.Location;
					//縦位置 中
					int h = (rc.Height - rcImage.Height) / 2;
					// The same offset h moves the image right and down. For example, a cell 20 px
					// high with a 16 px image gives h = 2, so the image sits at (X+2, Y+2).
					rcImage.X += h;
					rcImage.Y += h;

					e.Graphics.DrawImage(img, rcImage);

					// The text starts after the image and its margins; h is the image's offset in the cell.
					rc.X += h * 2 + rcImage.Width;
					// Continuing that example, the text rectangle moves right by 2*2+16 = 20 px
					// and narrows by 2+16 = 18 px.
					rc.Width -= h + rcImage.Width;
				}
			}

			TextRenderer.DrawText(
				e.Graphics, e.SubItem.Text, e.Item.Font, rc,
				((SolidBrush)textBrush).Color,
				TextFormatFlags.EndEllipsis);
			if (!e.Item.Selected) textBrush.Dispose();
		}
	}


}
