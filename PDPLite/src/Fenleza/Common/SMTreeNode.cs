/*
 * A node of SMTree: its ID, the ID of its parent (Guid.Empty for a root) and its children.
 */
using System;
using System.Collections;

namespace Fenleza.Common
{
    public class SMTreeNode
    {
        public Guid ID;
        public Guid Parent;
        private ArrayList _Childs = new ArrayList();

        public ArrayList Childs { get { return _Childs; } }
        public bool IsLeaf { get { return _Childs.Count == 0; } }

        // SMTree adds a node's children again while walking them: a child is held once.
        public void AddChild(SMTreeNode ANode)
        {
            if (!_Childs.Contains(ANode)) _Childs.Add(ANode);
        }
    }
}
