namespace TelreRo.Common.Forms
{
    /// <summary>
    /// Handles KZTreeView.TreeViewNodeDropped.
    /// </summary>
    public delegate void TreeNodeDroppedEventHandler(object sender, TreeNodeDroppedEventArgs e);
}
