// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit), written for this project
// from its callers: the drop-down menu of a KryptonDropButton. It is shown as a WinForms
// ContextMenuStrip built from its items each time it opens: a KryptonContextMenuItems is a group
// set apart by separators, a KryptonContextMenuItem an entry that raises its Click.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public abstract class KryptonContextMenuItemBase : Component
    {
    }

    public class KryptonContextMenuCollection : List<KryptonContextMenuItemBase>
    {
    }

    public class KryptonContextMenu : Component
    {
        private readonly KryptonContextMenuCollection items = new KryptonContextMenuCollection();
        private ContextMenuStrip strip;

        public KryptonContextMenuCollection Items
        {
            get { return items; }
        }

        /// <summary>
        /// Builds the menu from the items as they are now and shows it at location, in the
        /// coordinates of control.
        /// </summary>
        internal void Show(Control control, Point location)
        {
            if (strip != null)
            {
                strip.Dispose();
            }
            strip = new ContextMenuStrip();
            AddEntries(strip.Items, items);
            while (strip.Items.Count > 0 && strip.Items[strip.Items.Count - 1] is ToolStripSeparator)
            {
                strip.Items.RemoveAt(strip.Items.Count - 1);
            }
            strip.Show(control, location);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && strip != null)
            {
                strip.Dispose();
                strip = null;
            }
            base.Dispose(disposing);
        }

        private void AddEntries(ToolStripItemCollection target, KryptonContextMenuCollection entries)
        {
            foreach (KryptonContextMenuItemBase entry in entries)
            {
                KryptonContextMenuItems group = entry as KryptonContextMenuItems;
                KryptonContextMenuItem item = entry as KryptonContextMenuItem;
                if (group != null)
                {
                    AddSeparator(target);
                    AddEntries(target, group.Items);
                    AddSeparator(target);
                }
                else if (item != null)
                {
                    ToolStripMenuItem menuItem = new ToolStripMenuItem(item.Text);
                    menuItem.Tag = item;
                    menuItem.Click += new EventHandler(menuItem_Click);
                    target.Add(menuItem);
                }
            }
        }

        private static void AddSeparator(ToolStripItemCollection target)
        {
            if (target.Count > 0 && !(target[target.Count - 1] is ToolStripSeparator))
            {
                target.Add(new ToolStripSeparator());
            }
        }

        private void menuItem_Click(object sender, EventArgs e)
        {
            ((KryptonContextMenuItem)((ToolStripItem)sender).Tag).PerformClick();
        }
    }

    /// <summary>
    /// A group of entries inside a KryptonContextMenu.
    /// </summary>
    public class KryptonContextMenuItems : KryptonContextMenuItemBase
    {
        private readonly KryptonContextMenuCollection items = new KryptonContextMenuCollection();

        public KryptonContextMenuCollection Items
        {
            get { return items; }
        }
    }

    /// <summary>
    /// A menu entry. Choosing it raises Click with the item as sender.
    /// </summary>
    public class KryptonContextMenuItem : KryptonContextMenuItemBase
    {
        private string text = string.Empty;

        public event EventHandler Click;

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        internal void PerformClick()
        {
            if (Click != null)
            {
                Click(this, EventArgs.Empty);
            }
        }
    }
}
