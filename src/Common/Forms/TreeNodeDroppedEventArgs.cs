using System;
using System.Windows.Forms;

namespace TelreRo.Common.Forms
{
    /// <summary>
    /// Tells which tree node was dragged and which node it was dropped on.
    /// </summary>
    public class TreeNodeDroppedEventArgs : EventArgs
    {
        private readonly TreeNode sourceNode;
        private readonly TreeNode destinationNode;

        public TreeNodeDroppedEventArgs(TreeNode sourceNode, TreeNode destinationNode)
        {
            this.sourceNode = sourceNode;
            this.destinationNode = destinationNode;
        }

        /// <summary>
        /// The node that was dragged.
        /// </summary>
        public TreeNode SourceNode
        {
            get { return sourceNode; }
        }

        /// <summary>
        /// The node it was dropped on.
        /// </summary>
        public TreeNode DestinationNode
        {
            get { return destinationNode; }
        }
    }
}
