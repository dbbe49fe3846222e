/*
 * Orders style tree nodes for a TreeView sorter: a top-level node compares as equal,
 * siblings compare by Text, and nodes under different parents compare as equal.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Valnovex.RAD2D;

namespace Valnovex.RAD2D.Components.LSControl
{
	internal class LSTreeviewSorter : IComparer
	{
		#region IComparer Members

		public int Compare(object x, object y)
		{
			TreeNode a = (TreeNode)x;
			TreeNode b = (TreeNode)y;
			if (a.Level == 0)
			{
				// Base style, don't sort
				return 0;
			}
			if ((a.Level == b.Level) && (a.Parent == b.Parent))
			{
				// Both have the same parent
				return string.Compare(a.Text, b.Text);
			}
			else
			{
				// Different parents.
				return 0;
			}
		}
		#endregion IComparer Members
	}
}
