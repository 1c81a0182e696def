using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GraphicModule;

namespace Studio
{
	/// <summary>
	/// The editor of one screen, shown as the tree of its objects (name and kind); selected
	/// objects are highlighted.
	/// </summary>
	public class FormEditGraphic : Form
	{
		public WorkEditGraphic workThis;
		/// <summary>The selected objects, in tree order.</summary>
		public List<ObjectExpand> selectList = new List<ObjectExpand>();
		TreeView treeObject;

		public FormEditGraphic(WorkEditGraphic work)
		{
			workThis = work;
			treeObject = new TreeView();
			treeObject.Dock = DockStyle.Fill;
			treeObject.HideSelection = false;
			treeObject.AfterSelect += new TreeViewEventHandler(treeObject_AfterSelect);
			Controls.Add(treeObject);
			AddNodes(treeObject.Nodes, workThis.obj.groupRoot);
			treeObject.ExpandAll();
		}

		void AddNodes(TreeNodeCollection nodes, ObjectPublicGroupLayer group)
		{
			if (group == null) return;
			for (int i = 0; i < group.GetObjectHap(); i++)
			{
				ObjectExpand oe = group.GetPoint(i) as ObjectExpand;
				if (oe == null) continue;
				EnumObjectType t = group.GetObjectType(i);
				TreeNode node = nodes.Add((oe.objGeneral != null ? oe.objGeneral.sClassName : "") + "  [" + t + "]");
				node.Tag = oe;
				if (t == EnumObjectType.GroupLayerType || t == EnumObjectType.ObjectType_MouseGroupLayer)
					AddNodes(node.Nodes, oe as ObjectPublicGroupLayer);
			}
		}

		static void ForEachObject(ObjectPublicGroupLayer group, Action<ObjectExpand> visit)
		{
			if (group == null) return;
			for (int i = 0; i < group.GetObjectHap(); i++)
			{
				ObjectExpand oe = group.GetPoint(i) as ObjectExpand;
				if (oe == null) continue;
				visit(oe);
				ForEachObject(oe as ObjectPublicGroupLayer, visit);
			}
		}

		static void ForEachNode(TreeNodeCollection nodes, Action<TreeNode> visit)
		{
			foreach (TreeNode node in nodes)
			{
				visit(node);
				ForEachNode(node.Nodes, visit);
			}
		}

		/// <summary>Clears the selection: no object of the screen stays selected.</summary>
		public void SelectListClear(WorkEditGraphic work)
		{
			ForEachObject(work.obj.groupRoot, delegate(ObjectExpand oe) { oe.bOnStudioSelected = false; });
			selectList.Clear();
		}

		/// <summary>Rebuilds the selection list from the objects' bOnStudioSelected flags.</summary>
		public void SelectListReMake()
		{
			selectList.Clear();
			ForEachObject(workThis.obj.groupRoot, delegate(ObjectExpand oe) { if (oe.bOnStudioSelected) selectList.Add(oe); });
		}

		/// <summary>Shows the selection: the selected objects' nodes are highlighted.</summary>
		public void DisplayAfterSelectedChanged()
		{
			TreeNode first = null;
			ForEachNode(treeObject.Nodes, delegate(TreeNode node)
			{
				bool selected = selectList.Contains((ObjectExpand)node.Tag);
				node.BackColor = selected ? SystemColors.Highlight : Color.Empty;
				node.ForeColor = selected ? SystemColors.HighlightText : Color.Empty;
				if (selected && first == null) first = node;
			});
			if (first != null) first.EnsureVisible();
		}

		/// <summary>Clears the tree's own cursor node, so only the selected objects show.</summary>
		public void SelectNodeClear()
		{
			treeObject.SelectedNode = null;
		}

		void treeObject_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (e.Action == TreeViewAction.Unknown || e.Node == null) return;
			SelectListClear(workThis);
			((ObjectExpand)e.Node.Tag).bOnStudioSelected = true;
			SelectListReMake();
			DisplayAfterSelectedChanged();
		}
	}
}
