/*
 * Writes counts, strings and raw blocks to a gzip stream, opens domain and context files, walks
 * expression trees, follows a domain's chain of tables and passes messages over a clique tree.
 * Results go through SetStatus/GetStatus: a function returns NoError or the failing code and
 * passes a callee's status up unchanged. SetCliqueParent orients the clique tree from a root
 * before ComputeCliqueMessage collects from the leaves toward that root. BackupCliqueValues and
 * RestoreCliqueValues save and put back both tables of a clique. The short Reset and Copy routines
 * set one global to positive infinity or copy one global into another.
 */
using System;using System.Runtime.InteropServices;

internal partial class Module1
{
	internal static void CopyBhyToBia()
	{
		bia = bhy;
	}


	/// <summary>
	/// Returns uint.MaxValue when the product needs more than 32 bits. For 65536 * 65536, s2
	/// exceeds uint.MaxValue / 65536 = 65535, so -1 is stored and read back as 0xFFFFFFFF. A zero
	/// s1 skips the test and gives 0.
	/// </summary>
	internal static uint SafeMultiplyUInt(uint s1, uint s2)
	{
		int result;
		if (s1 != 0 && s2 > uint.MaxValue / s1) result = -1;
		else result = (int)(s1 * s2);
		return (uint)result;
	}


	/// <summary>
	/// gzwrite takes an int length, so the total is sent in chunks of int.MaxValue bytes, each of
	/// which must be written in full, and then the remainder is sent. A zero count writes nothing
	/// and reports NoError.
	/// </summary>
	internal static unsafe StatusCode WriteBlocks(void* file, void* address, uint size, uint count)
	{
		if (count > 0)
		{
			uint remaining = size * count;
			sbyte* cursor = (sbyte*)address;
			while (remaining > 2147483647u)
			{
				if (gzwrite(file, cursor, 2147483647u) != int.MaxValue)
					return SetStatus(StatusCode.Io);
				remaining -= 2147483647u;
				cursor += int.MaxValue;
			}
			if (gzwrite(file, cursor, remaining) != (int)remaining)
				return SetStatus(StatusCode.Io);
		}
		return SetStatus(StatusCode.NoError);
	}


	/// <summary>
	/// gzputc returns the character it wrote, so any other result counts as an I/O failure.
	/// </summary>
	internal static unsafe StatusCode WriteChar(void* file, int c)
	{
		StatusCode status;
		if (gzputc(file, c) != c) status = SetStatus(StatusCode.Io);
		else status = SetStatus(StatusCode.NoError);
		return status;
	}


	internal static unsafe StatusCode WriteIdentifier(void* file, uint identifier)
	{
		return WriteUnsigned(file, identifier);
	}


	/// <summary>
	/// Encodes a string as its length including the terminator, followed by the characters without
	/// it. "ab" writes 3 and then two bytes, an empty string writes 1 and no bytes, and null writes
	/// 0, so a reader can tell null from empty.
	/// </summary>
	internal static unsafe StatusCode WriteString(void* file, sbyte* s)
	{
		uint length;
		if (s == null)
			length = 0;
		else
			length = strlen(s) + 1u;
		if (WriteUnsigned(file, length) != StatusCode.NoError) return GetStatus();
		if (length > 1) return WriteBlocks(file, s, 1u, length - 1u);
		return StatusCode.NoError;
	}


	/// <summary>
	/// Walks the pair list, where the two strings sit at offsets 0 and 4 and the next link at 8,
	/// and writes both strings of each pair. A null string ends the output as a marker, and the
	/// first failure stops the walk.
	/// </summary>
	internal static unsafe StatusCode WriteStringPairs(void* file, StringPair* pairs)
	{
		for (StringPair* pair = pairs; pair != null; pair = *(StringPair**)((byte*)pair + 8))
		{
			if (WriteString(file, *(sbyte**)pair) != StatusCode.NoError
				|| WriteString(file, *(sbyte**)((byte*)pair + 4)) != StatusCode.NoError)
				return GetStatus();
		}
		return WriteString(file, null);
	}


	/// <summary>
	/// Checks every node the expression refers to with LookupNode, recursing through each
	/// null-terminated argument list; literal leaves pass unchecked.
	/// </summary>
	internal static unsafe StatusCode ValidateExpression(Expression2* e)
	{
		switch ((ExprOperator)(*(int*)e))
		{
		case ExprOperator.Number:
		case ExprOperator.Label:
		case ExprOperator.Boolean:
			break;
		case ExprOperator.Node:
			if (LookupNode(*(GraphNode**)((byte*)e + 16)) == null) return GetStatus();
			return StatusCode.NoError;
		default:
			for (Expression2** args = *(Expression2***)((byte*)e + 16); *args != null; args++)
			{
				if (ValidateExpression(*args) != StatusCode.NoError) return GetStatus();
			}
			break;
		}
		return SetStatus(StatusCode.NoError);
	}


	internal static unsafe StatusCode OpenDomainWithPassword(Domain* domain, sbyte* file_name, sbyte* password)
	{
		return OpenDomainFile(domain, file_name, password);
	}


	/// <summary>
	/// Loads a domain from a compressed file, but first refuses with Usage if any table in the
	/// chain has a nonzero flag at offset 140. The stored file name at offset 556 is replaced only
	/// after reading and closing both succeed, and the old name is freed only once its copy exists.
	/// </summary>
	internal static unsafe StatusCode OpenDomainFile(Domain* domain, sbyte* file_name, sbyte* password)
	{
		StatusCode check = domain != null && file_name != null ? StatusCode.NoError : StatusCode.Usage;
		if (SetStatus(check) != StatusCode.NoError) return StatusCode.Usage;
		for (Chain* table = *(Chain**)((byte*)domain + 20); table != null; table = *(Chain**)((byte*)table + 8))
		{
			StatusCode busy = *(int*)((byte*)table + 140) != 0 ? StatusCode.Usage : StatusCode.NoError;
			if (SetStatus(busy) != StatusCode.NoError) return StatusCode.Usage;
		}
		void* file = OpenCompressedFile(file_name);
		if (file == null) return SetStatus(StatusCode.Io);
		// On a read failure the file is still closed, and the read's status is returned rather
		// than any error from closing.
		if (ReadDomain(file, domain, password) != StatusCode.NoError)
		{
			gzclose(file);
			return GetStatus();
		}
		if (gzclose(file) != 0) return SetStatus(StatusCode.Io);
		sbyte* nameCopy = DuplicatePath(file_name);
		if (nameCopy == null) return GetStatus();
		free(*(void**)((byte*)domain + 556));
		*(sbyte**)((byte*)domain + 556) = nameCopy;
		return StatusCode.NoError;
	}


	/// <summary>
	/// Follows the same open, read and close sequence as OpenDomainFile, but for a context.
	/// FinishContextLoad runs only when the count at offset 4 of the context is nonzero.
	/// </summary>
	internal static unsafe StatusCode LoadContextFile(Context* cc, sbyte* file_name, sbyte* password)
	{
		StatusCode result;
		StatusCode check = cc != null && file_name != null ? StatusCode.NoError : StatusCode.Usage;
		if (SetStatus(check) != StatusCode.NoError) return StatusCode.Usage;
		void* file = OpenCompressedFile(file_name);
		if (file == null) return SetStatus(StatusCode.Io);
		if (ReadContext(file, cc, password) != StatusCode.NoError)
		{
			gzclose(file);
			return GetStatus();
		}
		if (gzclose(file) != 0) return SetStatus(StatusCode.Io);
		if (*(uint*)((byte*)cc + 4) > 0)
			result = FinishContextLoad(cc, file_name);
		else
			result = StatusCode.NoError;
		return result;
	}


	/// <summary>
	/// Returns 1 if the expression or any nested argument has operator kind op. Kinds below Number
	/// are operators that carry a null-terminated argument list; leaf kinds are only compared,
	/// never descended into.
	/// </summary>
	internal static unsafe int ExpressionContainsOperator(Expression2* e, ExprOperator op)
	{
		int kind = *(int*)e;
		if ((int)op == kind) return 1;
		if (kind < (int)ExprOperator.Number)
		{
			for (Expression2** args = *(Expression2***)((byte*)e + 16); *args != null; args++)
			{
				if (ExpressionContainsOperator(*args, op) != 0) return 1;
			}
		}
		return 0;
	}

	/// <summary>
	/// Scans the array of cases, whose pointer is at offset 0 and count at offset 4, and stops at
	/// the first case that contains the operator. A zero count returns 0.
	/// </summary>
	internal static unsafe int ContextContainsOperator(Context* cc, ExprOperator w_operator)
	{
		Category2** cases = *(Category2***)cc;
		for (uint remaining = *(uint*)((byte*)cc + 4); remaining > 0; remaining--, cases++)
		{
			if (CaseContainsOperator(*cases, w_operator) != 0) return 1;
		}
		return 0;
	}


	/// <summary>
	/// Returns an existing inflate stream to its starting state without freeing it. The listed
	/// stream and state fields are zeroed or set, and three code-table pointers are aimed at the
	/// area that starts at offset 1328 of the state. Returns -2 if the stream or its state is null.
	/// </summary>
	internal static unsafe int inflateReset(z_stream_s* strm)
	{
		if (strm != null)
		{
			inflate_state* state = *(inflate_state**)((byte*)strm + 28);
			if (state != null)
			{
				*(int*)((byte*)state + 28) = 0;
				*(int*)((byte*)strm + 20) = 0;
				*(int*)((byte*)strm + 8) = 0;
				*(int*)((byte*)strm + 24) = 0;
				*(int*)((byte*)strm + 48) = 1;
				*(int*)state = 0;
				*(int*)((byte*)state + 4) = 0;
				*(int*)((byte*)state + 12) = 0;
				*(int*)((byte*)state + 20) = 32768;
				*(int*)((byte*)state + 32) = 0;
				*(int*)((byte*)state + 40) = 0;
				*(int*)((byte*)state + 44) = 0;
				*(int*)((byte*)state + 48) = 0;
				*(int*)((byte*)state + 56) = 0;
				*(int*)((byte*)state + 60) = 0;
				inflate_state* codes = (inflate_state*)((byte*)state + 1328);
				*(inflate_state**)((byte*)state + 108) = codes;
				*(inflate_state**)((byte*)state + 80) = codes;
				*(inflate_state**)((byte*)state + 76) = codes;
				return 0;
			}
		}
		return -2;
	}


	internal static void CopyBiyToBjc()
	{
		bjc = biy;
	}


	internal static void ResetBjg()
	{
		bjg = double.PositiveInfinity;
	}
	internal static void CopyBjgToBji()
	{
		bji = bjg;
	}


	/// <summary>
	/// Node states must resolve before ClearNonNegativeNodes runs; if resolving fails, its status
	/// is returned and nothing is cleared.
	/// </summary>
	internal static unsafe StatusCode FinalizeDomain(Domain* domain)
	{
		if (ResolveNodeStates(domain) != StatusCode.NoError) return GetStatus();
		ClearNonNegativeNodes(domain);
		return StatusCode.NoError;
	}


	internal static void ResetBjk()
	{
		bjk = double.PositiveInfinity;
	}
	internal static void CopyBjkToBjm()
	{
		bjm = bjk;
	}
	internal static void ResetBjo()
	{
		bjo = double.PositiveInfinity;
	}
	internal static void CopyBjoToBjq()
	{
		bjq = bjo;
	}


	/// <summary>
	/// A null domain and a domain with no tables both set Usage and return null. GetNextTable
	/// follows the link at offset 8 from here.
	/// </summary>
	internal static unsafe Chain* GetDomainTable(Domain* domain)
	{
		StatusCode check = domain != null && *(Chain**)((byte*)domain + 20) != null ? StatusCode.NoError : StatusCode.Usage;
		if (SetStatus(check) != StatusCode.NoError) return null;
		return *(Chain**)((byte*)domain + 20);
	}

	internal static unsafe Chain* GetNextTable(Chain* jt)
	{
		StatusCode check = jt == null ? StatusCode.Usage : StatusCode.NoError;
		if (SetStatus(check) != StatusCode.NoError) return null;
		return *(Chain**)((byte*)jt + 8);
	}


	internal static void ResetBjs()
	{
		bjs = double.PositiveInfinity;
	}
	internal static void CopyBjsToBju()
	{
		bju = bjs;
	}


	internal static void ResetBjw()
	{
		bjw = double.PositiveInfinity;
	}
	internal static void CopyBjwToBjy()
	{
		bjy = bjw;
	}
	internal static void ResetBka()
	{
		bka = double.PositiveInfinity;
	}
	internal static void CopyBkaToBkc()
	{
		bkc = bka;
	}


	internal static unsafe Clique* GetTableAtOffset12(Chain* jt)
	{
		StatusCode check = jt == null ? StatusCode.Usage : StatusCode.NoError;
		if (SetStatus(check) != StatusCode.NoError) return null;
		return *(Clique**)((byte*)jt + 12);
	}


	internal static unsafe Clique** GetTableListAtOffset24(Chain* jt)
	{
		StatusCode check = jt == null ? StatusCode.Usage : StatusCode.NoError;
		if (SetStatus(check) != StatusCode.NoError) return null;
		return *(Clique***)((byte*)jt + 24);
	}


	/// <summary>
	/// Releases and detaches each table in turn and stops at the first failure. Only after the
	/// whole chain succeeds are the domain's own resources released.
	/// </summary>
	internal static unsafe StatusCode ReleaseDomainTables(Domain* domain)
	{
		for (Chain* table = *(Chain**)((byte*)domain + 20); table != null; table = *(Chain**)((byte*)table + 8))
		{
			if (ReleaseTable(table) != StatusCode.NoError) return GetStatus();
			DetachTable(table);
		}
		if (ReleaseDomainResources(domain) != StatusCode.NoError) return GetStatus();
		return SetStatus(StatusCode.NoError);
	}


	/// <summary>
	/// Stores parent at offset 32, then recurses into every neighbor except parent, giving each one
	/// self as its parent, which orients the whole tree. The neighbor links must be acyclic, or the
	/// recursion never ends.
	/// </summary>
	internal static unsafe void SetCliqueParent(Clique* self, Clique* parent)
	{
		*(Clique**)((byte*)self + 32) = parent;
		for (neighbor_structure* link = *(neighbor_structure**)((byte*)self + 12); link != null; link = *(neighbor_structure**)((byte*)link + 8))
		{
			Clique* neighbor = *(Clique**)link;
			if (neighbor != parent) SetCliqueParent(neighbor, self);
		}
	}


	internal static void ResetBke()
	{
		bke = double.PositiveInfinity;
	}
	internal static void CopyBkeToBkg()
	{
		bkg = bke;
	}
	/// <summary>
	/// Copies the values of the clique's two tables, at offsets 16 and 20, into one new float
	/// buffer, with the first table's values before the second's. With 6 and 4 values, 40 bytes are
	/// allocated and the second block starts at byte 24. The caller owns the buffer, and null is
	/// returned if allocation fails.
	/// </summary>
	internal static unsafe float* BackupCliqueValues(Clique* clique)
	{
		NodeTable* first = *(NodeTable**)((byte*)clique + 16);
		NodeTable* second = *(NodeTable**)((byte*)clique + 20);
		uint total = (uint)(*(int*)((byte*)first + 32) + *(int*)((byte*)second + 32));
		int bytes;
		if (total > 1073741823u) bytes = -1;
		else bytes = (int)total << 2;
		float* backup = (float*)Allocate((uint)bytes);
		if (backup == null) return null;
		memcpy(backup, *(void**)((byte*)first + 44), (uint)(*(int*)((byte*)first + 32) << 2));
		memcpy((byte*)backup + *(int*)((byte*)first + 32) * 4, *(void**)((byte*)second + 44), (uint)(*(int*)((byte*)second + 32) << 2));
		return backup;
	}


	/// <summary>
	/// Reads the layout written by BackupCliqueValues, so both tables must still have the sizes
	/// they had when the backup was made.
	/// </summary>
	internal static unsafe void RestoreCliqueValues(Clique* clique, float* backup)
	{
		NodeTable* first = *(NodeTable**)((byte*)clique + 16);
		NodeTable* second = *(NodeTable**)((byte*)clique + 20);
		memcpy(*(void**)((byte*)first + 44), backup, (uint)(*(int*)((byte*)first + 32) << 2));
		memcpy(*(void**)((byte*)second + 44), (byte*)backup + *(int*)((byte*)first + 32) * 4, (uint)(*(int*)((byte*)second + 32) << 2));
	}

	/// <summary>
	/// Works in post-order. Every neighbor other than parent first sends its own message over its
	/// link's control block. Then, if the flag at offset 24 is zero, this clique sends to parent
	/// through the control block of the link that leads to it, together with destination. If no
	/// link leads to parent, toParent stays null.
	/// </summary>
	internal static unsafe StatusCode ComputeCliqueMessage(Clique* self, Clique* parent, ControlBlock* destination)
	{
		ControlBlock* toParent = null;
		for (neighbor_structure* link = *(neighbor_structure**)((byte*)self + 12); link != null; link = *(neighbor_structure**)((byte*)link + 8))
		{
			Clique* neighbor = *(Clique**)link;
			if (neighbor == parent)
				toParent = *(ControlBlock**)((byte*)link + 4);
			else if (ComputeCliqueMessage(neighbor, self, *(ControlBlock**)((byte*)link + 4)) != StatusCode.NoError)
				return GetStatus();
		}
		if (*(int*)((byte*)self + 24) == 0
			&& SendCliqueMessage(self, parent, toParent, destination, ElementKind.Sum, EvidenceMode.Normal, 1, 1) != StatusCode.NoError)
			return GetStatus();
		return SetStatus(StatusCode.NoError);
	}
}
