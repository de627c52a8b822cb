// Stand-in for the viewer's CFGLib CFG_SubTreeClass: a subtree held in memory (a copy read from the
// repository, or a new tree made with InitEmptyTree). Subtrees read from it are views on the same tree.
namespace CFGLib
{
    public class CFG_SubTreeClass : CFG_TreeBase, CFG_SubTree
    {
        CFG_Node m_node;

        public CFG_SubTreeClass()
        {
            m_node = new CFG_Node(string.Empty);
        }

        public CFG_SubTreeClass(CFG_Node node)
        {
            m_node = node;
        }

        public override CFG_Node TreeNode => m_node;

        protected override CFG_ITree Wrap(CFG_Node node)
        {
            return new CFG_SubTreeClass(node);
        }

        public override void InitEmptyTree()
        {
            m_node = new CFG_Node(string.Empty);
        }
    }
}
