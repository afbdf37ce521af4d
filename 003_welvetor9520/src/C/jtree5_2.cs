/*
 * Builds and inspects expression nodes. Each node is a 24-byte block: the operator code at offset
 * 0, a value kind at 4, zero at 8 and a payload at 16. The payload is a double, an owned label
 * copy, a node pointer, a 0/1 integer or, for operators, a null-terminated argument array. The
 * accessors check the operator and, on a mismatch, set Usage and return a sentinel, so callers
 * read the status to tell an error from data. The tree walkers treat codes below Number as
 * operators with arguments.
 */
using System;using System.Runtime.InteropServices;

internal partial class Module1
{
	internal static void ResetBkj()
	{
		bkj = double.PositiveInfinity;
	}
	internal static void CopyBkjToBkl()
	{
		bkl = bkj;
	}


	internal static unsafe void RestoreLocale(sbyte* locale)
	{
		setlocale(0, locale);
		free((void*)locale);
	}


	internal static void ResetBkn()
	{
		bkn = double.PositiveInfinity;
	}
	internal static void CopyBknToBkp()
	{
		bkp = bkn;
	}

	/// <summary>
	/// Counts the entries before the null terminator: a null or empty list gives 0, and [a, b,
	/// null] gives 2.
	/// </summary>
	internal static unsafe uint CountArguments(Expression2** list)
	{
		uint count = 0;
		if (list != null && *list != null)
		{
			do
				count++;
			while (list[count] != null);
		}
		return count;
	}


	internal static unsafe Expression2* CreateNumberExpression(double num)
	{
		Expression2* expr = (Expression2*)Allocate(24u);
		if (expr == null) return null;
		*(int*)((byte*)expr + 8) = 0;
		*(int*)expr = (int)ExprOperator.Number;
		*(int*)((byte*)expr + 4) = 1;
		*(double*)((byte*)expr + 16) = num;
		return expr;
	}


	/// <summary>
	/// Any nonzero bool_val is stored as 1.
	/// </summary>
	internal static unsafe Expression2* CreateBoolExpression(int bool_val)
	{
		Expression2* expr = (Expression2*)Allocate(24u);
		if (expr == null) return null;
		*(int*)((byte*)expr + 8) = 0;
		*(int*)expr = (int)ExprOperator.Boolean;
		*(int*)((byte*)expr + 4) = 3;
		*(int*)((byte*)expr + 16) = bool_val != 0? 1 : 0;
		return expr;
	}


	/// <summary>
	/// Keeps its own copy of label; if copying fails, the half-built node is freed and null is
	/// returned.
	/// </summary>
	internal static unsafe Expression2* CreateLabelExpression(sbyte* label)
	{
		StatusCode check = label == null ? StatusCode.Usage : StatusCode.NoError;
		if (SetStatus(check) != StatusCode.NoError) return null;
		Expression2* expr = (Expression2*)Allocate(24u);
		if (expr == null) return null;
		*(int*)((byte*)expr + 8) = 0;
		*(int*)expr = (int)ExprOperator.Label;
		*(int*)((byte*)expr + 4) = 2;
		sbyte* copy = DuplicateLabel(label);
		*(sbyte**)((byte*)expr + 16) = copy;
		if (copy == null)
		{
			free((void*)expr);
			return null;
		}
		return expr;
	}
	/// <summary>
	/// Rejects a null node, or one whose field at offset 4 is 6. The value kind is Numeric when the
	/// node's field at offset 8 is nonzero, and Categorical otherwise. The node pointer itself is
	/// stored, not copied.
	/// </summary>
	internal static unsafe Expression2* CreateNodeExpression(GraphNode* node)
	{
		StatusCode check = node != null && *(int*)((byte*)node + 4) != 6 ? StatusCode.NoError : StatusCode.Usage;
		if (SetStatus(check) != StatusCode.NoError) return null;
		Expression2* expr = (Expression2*)Allocate(24u);
		if (expr == null) return null;
		*(int*)((byte*)expr + 8) = 0;
		*(int*)expr = (int)ExprOperator.Node;
		NodeKindFlag kind = *(int*)((byte*)node + 8) != 0 ? NodeKindFlag.Numeric : NodeKindFlag.Categorical;
		*(int*)((byte*)expr + 4) = (int)kind;
		*(GraphNode**)((byte*)expr + 16) = node;
		return expr;
	}


	/// <summary>
	/// Returns 1 when every node leaf in the tree is the same node, using *node as the running
	/// choice. If *node starts null, the first node met is stored there. For A + A the result is 1
	/// and *node becomes A; for A + B it is 0. Literal leaves never break a match.
	/// </summary>
	internal static unsafe int MatchNodeExpression(Expression2* e, GraphNode** node)
	{
		switch ((ExprOperator)(*(int*)e))
		{
		case ExprOperator.Number:
		case ExprOperator.Label:
		case ExprOperator.Boolean:
			return 1;
		case ExprOperator.Node:
			{
				GraphNode* found = *node;
				if (found != null) return found == *(GraphNode**)((byte*)e + 16) ? 1 : 0;
				*node = *(GraphNode**)((byte*)e + 16);
				return 1;
			}
		default:
			for (Expression2** args = *(Expression2***)((byte*)e + 16); *args != null; args++)
			{
				if (MatchNodeExpression(*args, node) == 0) return 0;
			}
			return 1;
		}
	}


	internal static unsafe int ExpressionHasOperatorNode(Expression2* e, ExprOperator op)
	{
		int kind = *(int*)e;
		if ((int)op == kind) return 1;
		if (kind < (int)ExprOperator.Number)
		{
			for (Expression2** args = *(Expression2***)((byte*)e + 16); *args != null; args++)
			{
				if (ExpressionHasOperatorNode(*args, op) != 0) return 1;
			}
		}
		return 0;
	}


	/// <summary>
	/// Builds a new operator node over a copy of the argument pointer array, terminator included
	/// (count * 4 + 4 bytes). The argument expressions themselves are shared, not cloned, and if
	/// building fails only the copied array is freed.
	/// </summary>
	internal static unsafe Expression2* CreateOperatorExpression(ExprOperator op, Expression2** arg_list)
	{
		StatusCode check = arg_list == null ? StatusCode.Usage : StatusCode.NoError;
		if (SetStatus(check) != StatusCode.NoError) return null;
		uint count = CountArguments(arg_list);
		uint slots = count + 1u;
		int bytes;
		if (slots > 1073741823u) bytes = -1;
		else bytes = (int)slots << 2;
		Expression2** copy = (Expression2**)Allocate((uint)bytes);
		if (copy == null) return null;
		memcpy((void*)copy, (void*)arg_list, count * 4u + 4u);
		Expression2* expr = BuildExpression(op, copy);
		if (expr == null)
		{
			free((void*)copy);
			return null;
		}
		return expr;
	}

	/// <summary>
	/// Returns 1 for an operator node, 0 for a leaf, and -1 with Usage for null.
	/// </summary>
	internal static unsafe int IsOperatorExpression(Expression2* e)
	{
		StatusCode check = e == null ? StatusCode.Usage : StatusCode.NoError;
		if (SetStatus(check) != StatusCode.NoError) return -1;
		return *(int*)e < (int)ExprOperator.Number ? 1 : 0;
	}


	internal static unsafe ExprOperator GetExpressionOperator(Expression2* e)
	{
		StatusCode check = e == null ? StatusCode.Usage : StatusCode.NoError;
		if (SetStatus(check) != StatusCode.NoError) return ExprOperator.Error;
		return (ExprOperator)(*(int*)e);
	}


	internal static unsafe Expression2** GetOperatorArguments(Expression2* e)
	{
		StatusCode check = e != null && *(int*)e < (int)ExprOperator.Number ? StatusCode.NoError : StatusCode.Usage;
		if (SetStatus(check) != StatusCode.NoError) return null;
		return *(Expression2***)((byte*)e + 16);
	}


	internal static unsafe GraphNode* GetExpressionNode(Expression2* e)
	{
		StatusCode check = e != null && *(int*)e == (int)ExprOperator.Node ? StatusCode.NoError : StatusCode.Usage;
		if (SetStatus(check) != StatusCode.NoError) return null;
		return *(GraphNode**)((byte*)e + 16);
	}


	internal static unsafe double GetNumberValue(Expression2* e)
	{
		StatusCode check = e != null && *(int*)e == (int)ExprOperator.Number ? StatusCode.NoError : StatusCode.Usage;
		// -1 is also a valid number, so the status, not the value, marks a failure here.
		if (SetStatus(check) != StatusCode.NoError) return -1d;
		return *(double*)((byte*)e + 16);
	}


	internal static unsafe sbyte* GetLabelValue(Expression2* e)
	{
		StatusCode check = e != null && *(int*)e == (int)ExprOperator.Label ? StatusCode.NoError : StatusCode.Usage;
		if (SetStatus(check) != StatusCode.NoError) return null;
		return *(sbyte**)((byte*)e + 16);
	}


	internal static unsafe int GetBoolValue(Expression2* e)
	{
		StatusCode check = e != null && *(int*)e == (int)ExprOperator.Boolean ? StatusCode.NoError : StatusCode.Usage;
		if (SetStatus(check) != StatusCode.NoError) return -1;
		return *(int*)((byte*)e + 16);
	}
}
