/*
 * Checks that a domain is ready for use, and lists graph nodes with each node placed after its
 * children. ValidateDomainState tests its preconditions in sequence, each setting its own status.
 * CollectNodesPostOrder fills a caller-sized array and marks each node so that it is listed once.
 */
using System;using System.Runtime.InteropServices;

internal partial class Module1
{
	internal static unsafe StatusCode ValidateDomainState(Domain* domain)
	{
		StatusCode check = domain == null ? StatusCode.Usage : StatusCode.NoError;
		if (SetStatus(check) != StatusCode.NoError) return StatusCode.Usage;
		if (*(int*)((byte*)domain + 656) == 0 && SetStatus(StatusCode.InvalidState) != StatusCode.NoError)
			return StatusCode.InvalidState;
		if (AllEquilibriumNeutral(domain) != 0 && HasPendingWork(domain) == 0 && HasPendingChildren(domain) == 0)
		{
			if (*(uint*)((byte*)domain + 588) > 0)
			{
				for (Chain* table = *(Chain**)((byte*)domain + 20); table != null; table = *(Chain**)((byte*)table + 8))
				{
					// After a table check fails, that table's buffer is released and the table is
					// reset. The saved failure is then set again, since the cleanup may change the
					// status.
					if (CheckTable(table) != StatusCode.NoError)
					{
						StatusCode failure = GetStatus();
						ReleaseBuffer(*(double**)((byte*)table + 4));
						ResetTable(table, 0, 1, 1);
						return SetStatus(failure);
					}
				}
			}
			return StatusCode.NoError;
		}
		return SetStatus(StatusCode.Usage);
	}


	internal static unsafe GraphNode** CollectNodesPostOrder(GraphNode* node, GraphNode** list)
	{
		// A node whose flag at offset 28 is already set is skipped, so the flags must be clear
		// before the first call.
		if (*(int*)((byte*)node + 28) == 0)
		{
			for (GraphNode** children = *(GraphNode***)((byte*)node + 124); *children != null; children++)
				list = CollectNodesPostOrder(*children, list);
			*(int*)((byte*)node + 28) = 1;
			*list = node;
			list++;
		}
		return list;
	}
}
