/*
 * Deep-copies an expression tree. Leaf kinds are rebuilt through their constructors from the
 * payload at offset 16. Operator nodes clone each argument recursively into a fresh
 * null-terminated list, which BuildExpression then takes over. A null input sets Usage and yields
 * null, and a failed allocation or child clone frees the partial list before returning null.
 */
using System;using System.Runtime.InteropServices;

internal partial class Module1
{
	internal static unsafe Expression2* CloneExpression(Expression2* expr)
	{
		StatusCode check = expr == null ? StatusCode.Usage : StatusCode.NoError;
		if (SetStatus(check) != StatusCode.NoError) return null;
		switch ((ExprOperator)(*(int*)expr))
		{
		case ExprOperator.Number:
			return CreateNumberExpression(*(double*)((byte*)expr + 16));
		case ExprOperator.Label:
			return CreateLabelExpression(*(sbyte**)((byte*)expr + 16));
		case ExprOperator.Node:
			return CreateNodeExpression(*(GraphNode**)((byte*)expr + 16));
		case ExprOperator.Boolean:
			return CreateBoolExpression(*(int*)((byte*)expr + 16));
		default:
			Expression2** arg_list = *(Expression2***)((byte*)expr + 16);
			uint count = CountArguments(arg_list);
			uint slots = count + 1u;
			int bytes;
			// Above 1073741823 slots, four bytes per slot would overflow int, so -1 is passed
			// instead and reaches Allocate as uint.MaxValue rather than as a wrapped small size.
			if (slots > 1073741823u) bytes = -1;
			else bytes = (int)slots << 2;
			Expression2** arg_list_copy = (Expression2**)Allocate((uint)bytes);
			if (arg_list_copy == null) return null;
			for (uint i = 0; i < count; i++)
			{
				Expression2* child = CloneExpression(arg_list[i]);
				arg_list_copy[i] = child;
				if (child == null)
				{
					FreeExpressionList(arg_list_copy);
					return null;
				}
			}
			arg_list_copy[count] = null;
			Expression2* copy = BuildExpression((ExprOperator)(*(int*)expr), arg_list_copy);
			if (copy == null)
			{
				FreeExpressionList(arg_list_copy);
				return null;
			}
			return copy;
		}
	}
}
