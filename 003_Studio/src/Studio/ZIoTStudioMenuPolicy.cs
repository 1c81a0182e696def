/*
 * Hides whole top-level menus of a MenuStrip by name, and in a few other menus shows only the
 * listed drop-down items. Top-level menus in neither set are left as they are.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Studio
{
    internal static class ZIoTStudioMenuPolicy
    {
        /// <summary>
        /// Top-level menus hidden completely, matched by Name with case-sensitive comparison.
        /// </summary>
        private static readonly HashSet<string> HideMenus = new HashSet<string>
        {
            "editToolStripMenuItem",
            "objectToolStripMenuItem",
            "etcToolStripMenuItem",
            "windowToolStripMenuItem",
            "helpToolStripMenuItem"
        };

        /// <summary>
        /// Maps a top-level menu name to the drop-down item names that stay visible.
        /// </summary>
        private static readonly Dictionary<string, HashSet<string>> KeepItems = new Dictionary<string, HashSet<string>>
        {
            { "fileToolStripMenuItem", new HashSet<string> { "tagEditorToolStripMenuItem", "saveToolStripMenuItem" } },
            { "viewToolStripMenuItem", new HashSet<string> { "zoomToolStripMenuItem" } },
            { "configToolStripMenuItem", new HashSet<string> { "configUserToolStripMenuItem", "webServerToolStripMenuItem", "communicationToolStripMenuItem" } }
        };

        public static void Apply(MenuStrip menu)
        {
            if (menu == null) return;

            foreach (ToolStripItem item in menu.Items)
            {
                if (item == null) continue;

                if (HideMenus.Contains(item.Name))
                {
                    item.Visible = false;
                    // Skips the whitelist step, so a hidden menu's drop-down items keep their
                    // current visibility.
                    continue;
                }

                ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                HashSet<string> keep;
                if (menuItem != null && KeepItems.TryGetValue(item.Name, out keep))
                {
                    foreach (ToolStripItem sub in menuItem.DropDownItems)
                    {
                        // Sets visibility both ways, so a listed item is shown even if it was
                        // hidden before. Unnamed entries such as separators are hidden.
                        sub.Visible = keep.Contains(sub.Name);
                    }
                }
            }
        }
    }
}
