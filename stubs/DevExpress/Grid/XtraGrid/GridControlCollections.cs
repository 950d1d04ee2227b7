// Stand-in for DevExpress: the view collection, level tree, repository items and navigator of a GridControl.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class GridControlViewCollection : IEnumerable<BaseView>
    {
        private readonly List<BaseView> items = new List<BaseView>();
        private readonly GridControl owner;

        internal GridControlViewCollection(GridControl owner)
        {
            this.owner = owner;
        }

        public int Count => items.Count;
        public BaseView this[int index] => items[index];

        public void Add(BaseView view)
        {
            if (items.Contains(view)) return;
            items.Add(view);
            owner.RegisterView(view);
        }

        public void AddRange(BaseView[] views)
        {
            foreach (BaseView view in views) Add(view);
        }

        public bool Contains(BaseView view) => items.Contains(view);

        public void Remove(BaseView view)
        {
            items.Remove(view);
        }

        public IEnumerator<BaseView> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    /// <summary>A detail level: the relation (DataRelation or list property) and the view that shows its rows.</summary>
    public class GridLevelNode
    {
        /// <summary>
        /// Levels are flat in this stub because a node has no child levels, whereas a DevExpress
        /// GridLevelNode holds its own Nodes for deeper detail levels.
        /// </summary>
        public string RelationName { get; set; }
        public BaseView LevelTemplate { get; set; }
    }

    public class GridLevelTree
    {
        internal GridLevelTree(GridControl owner)
        {
            Nodes = new GridLevelNodeCollection(owner);
        }

        public GridLevelNodeCollection Nodes { get; }
    }

    public class GridLevelNodeCollection : IEnumerable<GridLevelNode>
    {
        private readonly List<GridLevelNode> items = new List<GridLevelNode>();
        private readonly GridControl owner;

        internal GridLevelNodeCollection(GridControl owner)
        {
            this.owner = owner;
        }

        public int Count => items.Count;
        public GridLevelNode this[int index] => items[index];

        public void Add(GridLevelNode node)
        {
            items.Add(node);
            owner.OnLevelsChanged();
        }

        public void AddRange(GridLevelNode[] nodes)
        {
            items.AddRange(nodes);
            owner.OnLevelsChanged();
        }

        public IEnumerator<GridLevelNode> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public class GridRepositoryItemCollection : IEnumerable<RepositoryItem>
    {
        private readonly List<RepositoryItem> items = new List<RepositoryItem>();

        public int Count => items.Count;
        public RepositoryItem this[int index] => items[index];

        public void Add(RepositoryItem item)
        {
            items.Add(item);
        }

        public void AddRange(RepositoryItem[] repositoryItems)
        {
            items.AddRange(repositoryItems);
        }

        public IEnumerator<RepositoryItem> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public class GridControlNavigator
    {
        public Padding Margin { get; set; }
    }
}
