// Stand-in for the host SDK's list-view helpers (Norrevo.Multimarker.mmWinFormsUtils.mmListViewUtils).
using System;
using System.Windows.Forms;

namespace Norrevo.Multimarker.mmWinFormsUtils
{
    public static class mmListViewUtils
    {
        // The first selected item, or null when none is selected.
        public static ListViewItem mmTryGetSelectedItem(ListView lv)
        {
            return lv.SelectedItems.Count > 0 ? lv.SelectedItems[0] : null;
        }

        // The first selected item; with none selected, an error naming what was to be chosen.
        public static ListViewItem mmGetSelectedItem(ListView lv, string what)
        {
            ListViewItem item = mmTryGetSelectedItem(lv);
            if (item == null) throw new InvalidOperationException(what + "を選択してください。");
            return item;
        }
    }
}
