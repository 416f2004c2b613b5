using System;
using WMX3ApiCLR;

internal partial class Module1
{
	/// <summary>
	/// True when child is parent itself or one of its ancestors, so that linking child under parent
	/// would close a cycle. The walk follows Parent links up from parent and stops after as many
	/// steps as there are nodes.
	/// </summary>
	internal static bool ConnectParentChild_FindCircularDependency(ApiBufferConditionNode[] nodes, Int32 parent, Int32 child)
	{
		Int32 idx = parent;
		for (Int32 steps = 0; idx != -1 && steps < nodes.Length; steps++)
		{
			if (idx == child)
			{
				return true;
			}
			idx = nodes[idx].Parent;
		}
		return false;
	}
}
