#pragma warning disable 108


internal partial class Module1
{
	internal unsafe static double GetDomainStoredDouble(hhh17010* domain)
	{
		hhh14831 status;
		if (domain == null)
		{
			status = hhh14831.Usage;
		}
		else
		{
			status = hhh14831.NoError;
		}
		if (hhh5845(status) != 0)
		{
			// -1 is returned when the domain is null.
			return -1d;
		}
		return *(double*)((byte*)domain + 768);
	}

	internal unsafe static hhh14831 RunDomainOperation(hhh17010* domain, hhh8851* root, hhh8851* target)
	{
		hhh14831 result;
		// efb is used only when both root and target are null.
		if (root == null && target == null)
		{
			result = efb(domain);
		}
		else
		{
			result = efa(domain, root, target);
		}
		return result;
	}

	internal unsafe static hhh14831 ConnectNodes(hhh8851* x, hhh8851* y)
	{
		hhh8851* first;
		hhh8851* second;
		if (hhh9406(x, *(int*)((byte*)y + 20)) != 0)
		{
			second = x;
			first = y;
		}
		else
		{
			second = y;
			first = x;
		}
		hhh10560(first, second);
		return hhh10511(second, first);
	}

	internal unsafe static hhh14831 CheckNodeDependencies(hhh8851* parent, hhh8851** children)
	{
		hhh8851** ptr2 = children;
		// The list ends at a zero entry. Entries are 4-byte pointers, so the step is 4.
		while (*(int*)ptr2 != 0)
		{
			if (hhh10511((hhh8851*)(*(int*)ptr2), parent) != 0)
			{
				return hhh14815();
			}
			ptr2 = (hhh8851**)((byte*)ptr2 + 4);
		}
		hhh17010* domain = (hhh17010*)(*(int*)parent);
		if ((uint)(*(int*)((byte*)domain + 576)) > 0u)
		{
			hhh8851* ptr = (hhh8851*)(*(int*)((byte*)domain + 564));
			while (ptr != null)
			{
				if (*(int*)((byte*)ptr + 8) > 0 && hhh10511(ptr, parent) != 0)
				{
					return hhh14815();
				}
				ptr = (hhh8851*)(*(int*)((byte*)ptr + 336));
			}
		}
		return hhh14831.NoError;
	}

	internal static void InitializeInfinity1()
	{
		ccc = double.PositiveInfinity;
	}

	internal static void CopyInfinity1()
	{
		cce = ccc;
	}

	internal static void InitializeInfinity2()
	{
		ccg = double.PositiveInfinity;
	}

	internal static void CopyInfinity2()
	{
		cci = ccg;
	}

	/// <summary>
	/// Depth-first walk over the clique tree that skips the clique it came from. The walk
	/// terminates only if the structure is acyclic.
	/// </summary>
	internal unsafe static int PropagateMark(hhh14368* self, hhh14368* parent)
	{
		neighbor_structure* ptr = (neighbor_structure*)(*(int*)((byte*)self + 12));
		while (ptr != null)
		{
			hhh14368* neighbor = (hhh14368*)(*(int*)ptr);
			if (neighbor != parent && PropagateMark(neighbor, self) != 0)
			{
				*(int*)((byte*)self + 24) = 1;
			}
			ptr = (neighbor_structure*)(*(int*)((byte*)ptr + 8));
		}
		return *(int*)((byte*)self + 24);
	}

	internal unsafe static hhh14368* SelectRootClique(hhh9369* jt)
	{
		hhh14368* ptr = efv(*(int*)((byte*)jt + 12), null, null);
		if (ptr == null)
		{
			return null;
		}
		if (hhh8520(*(int*)((byte*)jt + 28)) == 0u)
		{
			return efu(ptr, null);
		}
		PropagateMark(ptr, null);
		return efw(*(int*)((byte*)jt + 12), null);
	}

	internal unsafe static hhh14368* SelectRootCliqueForNodes(hhh9369* jt, hhh8851** nodes)
	{
		// nodes is a zero-terminated list. A null or empty list goes straight to SelectRootClique.
		if (nodes != null && *(int*)nodes != 0)
		{
			hhh14368* clique = efv(*(int*)((byte*)jt + 12), null, null);
			if (clique == null)
			{
				clique = egb(jt, nodes);
			}
			hhh8851** ptr = nodes;
			uint num2 = (uint)(*(int*)nodes);
			while (num2 != 0)
			{
				*(int*)((byte*)ega(clique, null, num2) + 24) = 1;
				ptr = (hhh8851**)((byte*)ptr + 4);
				num2 = (uint)(*(int*)ptr);
			}
		}
		return SelectRootClique(jt);
	}

	internal static void InitializeInfinity3()
	{
		cck = double.PositiveInfinity;
	}

	internal static void CopyInfinity3()
	{
		ccm = cck;
	}

	internal unsafe static int NodesHaveEqualStates(hhh8851* n1, hhh8851* n2)
	{
		if (*(int*)((byte*)n1 + 4) == *(int*)((byte*)n2 + 4))
		{
			int num = *(int*)((byte*)n1 + 8);
			if (num == *(int*)((byte*)n2 + 8))
			{
				// When the +8 field is nonzero, matching +4 and +8 values is enough to count as
				// equal.
				if (num != 0)
				{
					return 1;
				}
				uint num2 = (uint)(*(int*)((byte*)n1 + 256));
				hhh9736 kind = (hhh9736)(*(int*)((byte*)n1 + 296));
				if (*(int*)((byte*)n2 + 256) != (int)num2 || *(int*)((byte*)n2 + 296) != (int)kind)
				{
					return 0;
				}
				if (kind == hhh9736.Label)
				{
					uint num4 = 0u;
					while (num4 < num2)
					{
						if (strcmp(hhh6221(n1, num4), hhh6221(n2, num4)) != 0)
						{
							return 0;
						}
						num4++;
					}
					return 1;
				}
				// Interval nodes compare one more value than their state count: index num2 here,
				// then indices 0..num2-1 below.
				if (kind == hhh9736.Interval)
				{
					if (hhh6152(n1, num2) != hhh6152(n2, num2))
					{
						return 0;
					}
				}
				else if (kind != hhh9736.Numbered)
				{
					return 1;
				}
				uint num3 = 0u;
				while (num3 < num2)
				{
					if (hhh6152(n1, num3) != hhh6152(n2, num3))
					{
						return 0;
					}
					num3++;
				}
				return 1;
			}
		}
		return 0;
	}

	internal static void InitializeInfinity4()
	{
		cco = double.PositiveInfinity;
	}

	internal static void CopyInfinity4()
	{
		ccq = cco;
	}

	internal unsafe static hhh14831 FreeDomainBuffers(hhh17010* domain)
	{
		hhh14831 status;
		if (domain == null)
		{
			status = hhh14831.Usage;
		}
		else
		{
			status = hhh14831.NoError;
		}
		if (hhh5845(status) != 0)
		{
			return hhh14831.Usage;
		}
		uint num = (uint)(*(int*)((byte*)domain + 708));
		if (num != 0)
		{
			free((void*)num);
			*(int*)((byte*)domain + 708) = 0;
		}
		uint num2 = (uint)(*(int*)((byte*)domain + 712));
		if (num2 != 0)
		{
			free((void*)num2);
			*(int*)((byte*)domain + 712) = 0;
		}
		uint num3 = (uint)(*(int*)((byte*)domain + 716));
		if (num3 != 0)
		{
			free((void*)num3);
			*(int*)((byte*)domain + 716) = 0;
		}
		return hhh14831.NoError;
	}

	internal unsafe static hhh14831 GatherDomainTables(hhh17010* domain)
	{
		hhh14831 status;
		if (domain == null)
		{
			status = hhh14831.Usage;
		}
		else
		{
			status = hhh14831.NoError;
		}
		if (hhh5845(status) != 0)
		{
			return hhh14831.Usage;
		}
		if ((uint)(*(int*)((byte*)domain + 584)) > 0u)
		{
			return hhh5845(hhh14831.Usage);
		}
		if (*(int*)((byte*)domain + 656) == 0 && hhh5845(hhh14831.InvalidDomainState) != 0)
		{
			return hhh14831.InvalidDomainState;
		}
		if (hhh9938(domain) == 0 && hhh10085(domain) != 0)
		{
			// The three buffers are allocated only while the slot at 708 is empty. Later calls
			// copy into the existing buffers.
			if (*(int*)((byte*)domain + 708) == 0)
			{
				uint num = 0u;
				uint num2 = 0u;
				uint num3 = 0u;
				hhh12146* ptr = (hhh12146*)(*(int*)((byte*)domain + 24));
				while (ptr != null)
				{
					int num4 = *(int*)((byte*)ptr + 16);
					switch (num4)
					{
					case 2:
					case 3:
					case 4:
					{
						uint num5 = (uint)(*(int*)((byte*)ptr + 32));
						// The sums saturate at uint.MaxValue instead of wrapping, so an oversized
						// total makes the allocation fail rather than come out too small.
						num = ((num5 > uint.MaxValue - num) ? uint.MaxValue : (num5 + num));
						uint num7 = (uint)(*(int*)((byte*)ptr + 36)) * num5;
						num2 = ((num7 > uint.MaxValue - num2) ? uint.MaxValue : (num7 + num2));
						uint num8 = (uint)(*(int*)((byte*)ptr + 28));
						num3 = ((num8 > uint.MaxValue - num3) ? uint.MaxValue : (num8 + num3));
						break;
					}
					}
					ptr = (hhh12146*)(*(int*)((byte*)ptr + 64));
				}
				// The count is saturated before the shift to 8-byte doubles, because any count
				// above 536870911 would wrap past 32 bits.
				uint num9 = ((num > 536870911u) ? uint.MaxValue : (num << 3));
				void* p2 = hhh15446(num9);
				*(int*)((byte*)domain + 708) = (int)p2;
				bool failed = p2 == null;
				if (!failed && num2 > 0u)
				{
					void* p3 = hhh15446((num2 > 536870911u) ? uint.MaxValue : (num2 << 3));
					*(int*)((byte*)domain + 712) = (int)p3;
					failed = p3 == null;
				}
				if (!failed && num3 > 0u)
				{
					void* p4 = hhh15446(num3);
					*(int*)((byte*)domain + 716) = (int)p4;
					failed = p4 == null;
				}
				// On failure, every buffer already allocated is released and its slot is zeroed,
				// so a later call starts over.
				if (failed)
				{
					uint num10 = (uint)(*(int*)((byte*)domain + 708));
					if (num10 != 0)
					{
						free((void*)num10);
						*(int*)((byte*)domain + 708) = 0;
					}
					uint num11 = (uint)(*(int*)((byte*)domain + 712));
					if (num11 != 0)
					{
						free((void*)num11);
						*(int*)((byte*)domain + 712) = 0;
					}
					return hhh14815();
				}
			}
			double* ptr2 = (double*)(*(int*)((byte*)domain + 708));
			double* ptr3 = (double*)(*(int*)((byte*)domain + 712));
			sbyte* ptr4 = (sbyte*)(*(int*)((byte*)domain + 716));
			hhh12146* ptr5 = (hhh12146*)(*(int*)((byte*)domain + 24));
			// This walk must visit the same table kinds (2, 3, 4) in the same order as the sizing
			// pass, because each write pointer advances by the size counted there.
			while (ptr5 != null)
			{
				int num12 = *(int*)((byte*)ptr5 + 16);
				switch (num12)
				{
				case 2:
				case 3:
				case 4:
				{
					memcpy(ptr2, (void*)(*(int*)((byte*)ptr5 + 44)), (uint)(*(int*)((byte*)ptr5 + 32)) << 3);
					uint num13 = (uint)(*(int*)((byte*)ptr5 + 36));
					if (num13 > 0)
					{
						memcpy(ptr3, (void*)(*(int*)((byte*)ptr5 + 48)), (uint)(*(int*)((byte*)ptr5 + 32)) * num13 << 3);
					}
					uint num14 = (uint)(*(int*)((byte*)ptr5 + 28));
					if (num14 > 0)
					{
						memcpy(ptr4, (void*)(*(int*)((byte*)ptr5 + 40)), num14);
					}
					int num15 = *(int*)((byte*)ptr5 + 32);
					// Each pointer moves past what was just copied: doubles for the 708 and 712
					// buffers, bytes for the 716 buffer.
					ptr2 = (double*)(num15 * 8 + (byte*)ptr2);
					ptr3 = (double*)(*(int*)((byte*)ptr5 + 36) * num15 * 8 + (byte*)ptr3);
					ptr4 = (sbyte*)(*(int*)((byte*)ptr5 + 28) + (byte*)ptr4);
					break;
				}
				}
				ptr5 = (hhh12146*)(*(int*)((byte*)ptr5 + 64));
			}
			return hhh14831.NoError;
		}
		return hhh5845(hhh14831.Usage);
	}

	internal static void InitializeInfinity5()
	{
		ccs = double.PositiveInfinity;
	}

	internal static void CopyInfinity5()
	{
		ccu = ccs;
	}

	internal unsafe static uint GetTableIndex(hhh12146* table, uint* configuration)
	{
		uint result = default(uint);
		hhh14831 status = hhh14831.Usage;
		if (table != null && configuration != null)
		{
			result = hhh11345(table, configuration);
			// uint.MaxValue is both the failure value from hhh11345 and this method's error
			// result.
			if (result != uint.MaxValue)
			{
				status = hhh14831.NoError;
			}
		}
		if (hhh5845(status) != 0)
		{
			return uint.MaxValue;
		}
		return result;
	}

	internal unsafe static hhh14831 GetTableConfiguration(hhh12146* table, uint* configuration, uint index)
	{
		// index must be less than the count at +32.
		hhh14831 status = ((table == null || configuration == null || index >= (uint)(*(int*)((byte*)table + 32))) ? hhh14831.Usage : hhh14831.NoError);
		if (hhh5845(status) != 0)
		{
			return hhh14831.Usage;
		}
		hhh17814(table, configuration, index);
		return hhh14831.NoError;
	}

	internal static void InitializeInfinity6()
	{
		ccw = double.PositiveInfinity;
	}

	internal static void CopyInfinity6()
	{
		ccy = ccw;
	}

	internal unsafe static double* GetTableData(hhh12146* table)
	{
		hhh14831 status;
		if (table == null)
		{
			status = hhh14831.Usage;
		}
		else
		{
			status = hhh14831.NoError;
		}
		if (hhh5845(status) != 0)
		{
			return null;
		}
		if (*(int*)((byte*)table + 44) == 0)
		{
			hhh13974(table);
		}
		return (double*)(*(int*)((byte*)table + 44));
	}

	internal static void InitializeInfinity7()
	{
		cda = double.PositiveInfinity;
	}

	internal static void CopyInfinity7()
	{
		cdc = cda;
	}

	internal static void InitializeInfinity8()
	{
		cfd = double.PositiveInfinity;
	}

	internal static void CopyInfinity8()
	{
		cff = cfd;
	}

	/// <summary>
	/// If either argument is NaN, MaxOf returns a and MinOf returns b.
	/// </summary>
	internal static double MaxOf(double a, double b)
	{
		double result;
		if (a < b)
		{
			result = b;
		}
		else
		{
			result = a;
		}
		return result;
	}

	internal static double MinOf(double a, double b)
	{
		double result;
		if (a < b)
		{
			result = a;
		}
		else
		{
			result = b;
		}
		return result;
	}

	internal static double SubtractIfFinite(double x, double delta)
	{
		double result;
		// double.MinValue and double.MaxValue act as infinite sentinels and are returned
		// unchanged.
		if (double.MinValue < x && x < double.MaxValue)
		{
			result = x - delta;
		}
		else
		{
			result = x;
		}
		return result;
	}

	internal unsafe static int ExpressionReferencesNode(hhh8851* node, hhh13404* e)
	{
		int num = *(int*)e;
		// Kind 116 holds a node at +16. Kinds below 114, except 76 and 107, hold a zero-terminated
		// operand list at +16 that is searched recursively.
		if (num == 116 && (hhh8851*)(*(int*)((byte*)e + 16)) == node)
		{
			return 1;
		}
		switch (num)
		{
		case 107:
		case 76:
			break;
		default:
			if (num < 114)
			{
				hhh13404** ptr = (hhh13404**)(*(int*)((byte*)e + 16));
				uint num2 = (uint)(*(int*)ptr);
				while (num2 != 0)
				{
					if (ExpressionReferencesNode(node, (hhh13404*)num2) != 0)
					{
						return 1;
					}
					ptr = (hhh13404**)((byte*)ptr + 4);
					num2 = (uint)(*(int*)ptr);
				}
			}
			break;
		}
		return 0;
	}

	internal unsafe static int ExpressionMatchesNodeKind(hhh8851* node, hhh13404* e)
	{
		if (hhh8155(e, 1) == 0)
		{
			return 0;
		}
		if (*(int*)((byte*)node + 8) != 0)
		{
			return (*(int*)((byte*)e + 4) == 1) ? 1 : 0;
		}
		switch (*(int*)((byte*)e + 4) - 1)
		{
		case 0:
		case 5:
		{
			int result;
			switch (*(int*)((byte*)node + 296))
			{
			case 32:
			case 33:
				result = 1;
				break;
			default:
				result = 0;
				break;
			}
			return result;
		}
		case 1:
		case 6:
			return (*(int*)((byte*)node + 296) == 30) ? 1 : 0;
		case 2:
		case 7:
			return (*(int*)((byte*)node + 296) == 31) ? 1 : 0;
		case 4:
			return 1;
		default:
			return 0;
		}
	}

	/// <summary>
	/// Probability that a normal variable lies in (x, y), computed as half the difference of erf at
	/// the standardized bounds (x - mean)/√(2·variance).
	/// </summary>
	internal static double NormalIntervalProbability(double x, double y, double mean, double variance)
	{
		if (x >= y)
		{
			return 0.0;
		}
		double num = sqrt(variance * 2.0);
		double num2 = (x - mean) / num;
		double num3 = (y - mean) / num;
		double val = fabs(num2);
		double val2 = fabs(num3);
		// Reflecting the interval to (-b, -a) keeps the probability by symmetry and ensures |num2|
		// ≤ |num3| for the branches below.
		if (val > val2)
		{
			double num4 = num2;
			num2 = -num3;
			num3 = -num4;
		}
		// With both bounds in the tail, the erfc difference avoids cancelling two values close to
		// 1.
		if (num2 >= 0.46875)
		{
			double num5 = ErrorFunction(num2, 1);
			double j = num5 - ErrorFunction(num3, 1);
			double i;
			// Rounding can make the difference slightly negative, so it is clamped to zero.
			if (j > 0.0)
			{
				i = j * 0.5;
			}
			else
			{
				i = 0.0;
			}
			return i;
		}
		if (num3 <= 0.46875)
		{
			double num6 = ErrorFunction(num2, 0);
			double h = ErrorFunction(num3, 0) - num6;
			double g;
			if (h > 0.0)
			{
				g = h * 0.5;
			}
			else
			{
				g = 0.0;
			}
			return g;
		}
		// The bounds lie on opposite tails, so the two tail masses are subtracted from the total
		// of 2.
		if (num2 < -0.46875)
		{
			double num7 = ErrorFunction(0.0 - num2, 1);
			double f = 2.0 - (ErrorFunction(num3, 1) + num7);
			double e;
			if (f > 0.0)
			{
				e = f * 0.5;
			}
			else
			{
				e = 0.0;
			}
			return e;
		}
		double num8 = ErrorFunction(num2, 1);
		double d = num8 - ErrorFunction(num3, 1);
		double c;
		if (d > 0.0)
		{
			c = d * 0.5;
		}
		else
		{
			c = 0.0;
		}
		return c;
	}

	/// <summary>
	/// A lower bound at or below zero maps to double.MinValue, which stands for minus infinity.
	/// </summary>
	internal static double LogNormalIntervalProbability(double x, double y, double mean, double variance)
	{
		if (!(y <= x) && !(y <= 0.0))
		{
			double x2;
			if (x > 0.0)
			{
				x2 = log(x);
			}
			else
			{
				x2 = double.MinValue;
			}
			return NormalIntervalProbability(x2, log(y), mean, variance);
		}
		return 0.0;
	}

	/// <summary>
	/// j_int 0 gives erf(x), 1 gives erfc(x), and 2 gives exp(x²)·erfc(x). Each range of |x| uses
	/// its own rational approximation.
	/// </summary>
	internal static double ErrorFunction(double x, int j_int)
	{
		double num = fabs(x);
		if (num <= 0.46875)
		{
			// Below this threshold x² is negligible next to the constants, so it is taken as zero.
			double num2 = ((num > 1.1102230246251565E-16) ? (num * num) : 0.0);
			double num3 = num2 * 0.18577770618460315;
			num3 = (((num3 + 3.1611237438705655) * num2 + 113.86415415105016) * num2 + 377.485237685302) * num2;
			double num4 = (((num2 + 23.601290952344122) * num2 + 244.02463793444417) * num2 + 1282.6165260773723) * num2;
			double result = (num3 + 3209.3775891384694) * x / (num4 + 2844.236833439171);
			if (j_int != 0)
			{
				result = 1.0 - result;
			}
			if (j_int == 2)
			{
				result = exp(num2) * result;
			}
			return result;
		}
		double num5;
		if (num <= 4.0)
		{
			num5 = num * 2.1531153547440383E-08;
			num5 = (((((((num5 + 0.5641884969886701) * num + 8.883149794388377) * num + 66.11919063714163) * num + 298.6351381974001) * num + 881.952221241769) * num + 1712.0476126340707) * num + 2051.0783778260716) * num;
			double num6 = (((((((num + 15.744926110709835) * num + 117.6939508913125) * num + 537.1811018620099) * num + 1621.3895745666903) * num + 3290.7992357334597) * num + 4362.619090143247) * num + 3439.3676741437216) * num;
			num5 = (num5 + 1230.3393547979972) / (num6 + 1230.3393548037495);
			if (j_int != 2)
			{
				// The exponential is split at num7 = floor(16x)/16 so that exp(-x²) =
				// exp(-(x-num7)(x+num7))·exp(-num7²) keeps full precision. For x = 1.3, num7 =
				// 1.25, and 0.1275 + 1.5625 = 1.69 = x².
				double num7 = (double)(int)(num * 16.0) * 0.0625;
				num5 = exp(0.0 - (num - num7) * (num7 + num)) * exp(0.0 - num7 * num7) * num5;
			}
		}
		else
		{
			num5 = 0.0;
			bool useAsymptotic = true;
			// For j_int 0 and 1 erfc has underflowed to zero here. The scaled form follows
			// 1/(x·√π) past 6.71e7 and is left at zero past 2.53e307.
			if (num >= 26.543)
			{
				if (j_int != 2)
				{
					useAsymptotic = false;
				}
				else if (num >= 2.53E+307)
				{
					useAsymptotic = false;
				}
				else if (num >= 6.71E+07)
				{
					num5 = 0.5641895835477563 / num;
					useAsymptotic = false;
				}
			}
			if (useAsymptotic)
			{
				double num8 = 1.0 / (num * num);
				double num9 = num8 * 0.016315387137302097;
				num9 = ((((num9 + 0.30532663496123236) * num8 + 0.36034489994980445) * num8 + 0.12578172611122926) * num8 + 0.016083785148742275) * num8;
				double num10 = ((((num8 + 2.568520192289822) * num8 + 1.8729528499234604) * num8 + 0.5279051029514285) * num8 + 0.06051834131244132) * num8;
				num5 = (0.5641895835477563 - (num9 + 0.0006587491615298378) * num8 / (num10 + 0.0023352049762686918)) / num;
				if (j_int != 2)
				{
					double num11 = (double)(int)(num * 16.0) * 0.0625;
					num5 = exp(0.0 - (num - num11) * (num11 + num)) * exp(0.0 - num11 * num11) * num5;
				}
			}
		}
		switch (j_int)
		{
		case 0:
			// Written as 0.5 - erfc + 0.5 rather than 1 - erfc.
			num5 = 0.5 - num5 + 0.5;
			if (x < 0.0)
			{
				num5 = 0.0 - num5;
			}
			return num5;
		case 1:
			if (x < 0.0)
			{
				num5 = 2.0 - num5;
			}
			return num5;
		}
		if (!(x < 0.0))
		{
			return num5;
		}
		// Below this point exp(x²) overflows, so a value near double.MaxValue is returned instead.
		if (x < -26.628)
		{
			return 1.79E+308;
		}
		double num12 = (double)(int)(x * 16.0) * 0.0625;
		double num13 = exp((x - num12) * (num12 + x)) * exp(num12 * num12);
		// For negative x this uses exp(x²)·erfc(x) = 2·exp(x²) - exp(x²)·erfc(|x|), with exp(x²)
		// split the same way as above.
		return num13 + num13 - num5;
	}

	internal static double ChiSquaredUpperTail(double x, uint degreesOfFreedom)
	{
		return eha(x, double.MaxValue, (double)degreesOfFreedom * 0.5, 2.0);
	}

	internal static double StandardNormalUpperTail(double x)
	{
		return NormalIntervalProbability(x, double.MaxValue, 0.0, 1.0);
	}

	internal static double FUpperTail(double x, uint nu1, double nu2)
	{
		if (nu2 <= 0.0)
		{
			return 0.0;
		}
		double num = nu1;
		// Returns 0 instead of letting nu1·x + nu2 overflow.
		if (x >= (double.MaxValue - nu2) / num)
		{
			return 0.0;
		}
		double num2 = num * x;
		return egz(num2 / (num2 + nu2), 1.0, num * 0.5, nu2 * 0.5, 0.0, 1.0);
	}

	internal static double WeibullIntervalProbability(double x, double y, double a, double b)
	{
		if (x < 0.0)
		{
			x = 0.0;
		}
		if (y < 0.0)
		{
			y = 0.0;
		}
		// When a is 1 this is the exponential case, computed without pow.
		if (a == 1.0)
		{
			if (y >= double.MaxValue)
			{
				return exp(0.0 - x / b);
			}
			double num = exp(0.0 - x / b) - exp(0.0 - y / b);
			return (!(num > 0.0)) ? 0.0 : num;
		}
		if (y >= double.MaxValue)
		{
			return exp(0.0 - pow(x / b, a));
		}
		double num2 = exp(0.0 - pow(x / b, a)) - exp(0.0 - pow(y / b, a));
		return (!(num2 > 0.0)) ? 0.0 : num2;
	}

	internal static double ExponentialIntervalProbability(double x, double y, double b)
	{
		return WeibullIntervalProbability(x, y, 1.0, b);
	}

	internal static double UniformIntervalProbability(double x, double y, double a, double b)
	{
		if (x < a)
		{
			x = a;
		}
		if (y > b)
		{
			y = b;
		}
		if (x >= y)
		{
			return 0.0;
		}
		// For the range [0, 10] and bounds (2, 5), this is 3/10 = 0.3.
		return (y - x) / (b - a);
	}

	internal static double TriangularIntervalProbability(double x, double y, double a, double m, double b)
	{
		if (x < a)
		{
			x = a;
		}
		if (y > b)
		{
			y = b;
		}
		if (x >= y)
		{
			return 0.0;
		}
		// This is the area under the triangle between the clamped bounds. For a = 0, m = 1, b = 2
		// and bounds (0, 1), the result is 0.5.
		if (y <= m)
		{
			return (x - a + (y - a)) * (y - x) / ((m - a) * (b - a));
		}
		if (x >= m)
		{
			return (x - b + (y - b)) * (x - y) / ((a - b) * (m - b));
		}
		double num = m - a;
		double num2 = m - b;
		return (y - b + num2) * (m - y) / ((a - b) * num2) + (x - a + num) * (m - x) / ((b - a) * num);
	}

	/// <summary>
	/// Returns C(n,k)·p^k·(1-p)^(n-k). nn must be a whole number that fits a uint, and p must be in
	/// [0,1]; otherwise the result is -1.
	/// </summary>
	internal static double BinomialProbability(uint k, double nn, double p)
	{
		uint num = (uint)nn;
		if (nn != (double)num || p < 0.0 || p > 1.0)
		{
			hhh5845(hhh14831.InvalidArgument);
			return -1.0;
		}
		if (k > num)
		{
			return 0.0;
		}
		double num2 = 1.0 - p;
		double num3 = num2 * p;
		double num4 = 1.0;
		uint num5 = num - k;
		uint num6 = ((k <= num5) ? num5 : k);
		uint num7 = num6 + 1;
		// Multiplies the binomial coefficient term by term with p·q interleaved, so the
		// coefficient never overflows on its own.
		while (num7 <= num)
		{
			num4 = (double)num7 * num3 / (double)(num7 - num6) * num4;
			num7++;
		}
		// This applies the remaining 2·max(k, n-k) - n factors of p or q. For n = 4, k = 3, p =
		// 0.5: the loop gives 4·0.25 = 1, then p² gives 0.25.
		if (k > num5)
		{
			uint num8 = (num6 << 1) - num;
			while (num8 > 0)
			{
				num4 *= p;
				num8--;
			}
		}
		else
		{
			uint num9 = (num6 << 1) - num;
			while (num9 > 0)
			{
				num4 *= num2;
				num9--;
			}
		}
		// A value above 1 can only come from accumulated rounding, so it is reported as a
		// numerical error.
		if (num4 > 1.0)
		{
			hhh5845(hhh14831.NumericalError);
			return -1.0;
		}
		return num4;
	}

	internal static double UnitScaleIntervalProbability(double x, double y, double p, double q)
	{
		return ehg(x, y, 1.0, p, q);
	}

	/// <summary>
	/// *node must be null on entry. The first node reference found is stored there, and the result
	/// is 0 once a different node is found.
	/// </summary>
	internal unsafe static int FindSingleReferencedNode(hhh13404* e, hhh8851** node)
	{
		switch (*(int*)e - 114)
		{
		case 0:
		case 1:
		case 3:
			return 1;
		case 2:
		{
			uint num2 = (uint)(*(int*)node);
			if (num2 != 0)
			{
				return ((int)num2 == *(int*)((byte*)e + 16)) ? 1 : 0;
			}
			*(int*)node = *(int*)((byte*)e + 16);
			return 1;
		}
		default:
		{
			hhh13404** ptr = (hhh13404**)(*(int*)((byte*)e + 16));
			uint num = (uint)(*(int*)ptr);
			while (num != 0)
			{
				if (FindSingleReferencedNode((hhh13404*)num, node) == 0)
				{
					return 0;
				}
				ptr = (hhh13404**)((byte*)ptr + 4);
				num = (uint)(*(int*)ptr);
			}
			return 1;
		}
		}
	}

	/// <summary>
	/// Nested conditionals of kind 6 are followed in a loop. A negative condition result is an
	/// error, zero selects the third operand, and any other value selects the second.
	/// </summary>
	internal unsafe static hhh14831 EvaluateNumericExpression(hhh13404* e, double* z, hhh13404** d, double* low, double* high)
	{
		int num = *(int*)((byte*)e + 4);
		while (num != 1)
		{
			// Kind 5 is not evaluated here. The result of ehm goes to *d, and *d set to zero means
			// a value was produced.
			if (num == 5)
			{
				hhh13404* e2 = ehm(e, low, high);
				*(int*)d = (int)e2;
				if (e2 == null)
				{
					return hhh14815();
				}
				return hhh14831.NoError;
			}
			if (num != 6)
			{
				return hhh5845(hhh14831.TypeMismatch);
			}
			hhh13404** operands = (hhh13404**)(*(int*)((byte*)e + 16));
			int num2 = ehk((hhh13404*)(*(int*)operands));
			if (num2 < 0)
			{
				return hhh14815();
			}
			e = ((num2 == 0) ? ((hhh13404*)(*(int*)((byte*)operands + 8))) : ((hhh13404*)(*(int*)((byte*)operands + 4))));
			num = *(int*)((byte*)e + 4);
		}
		*(int*)d = 0;
		return ehj(e, z);
	}

	internal unsafe static hhh14831 EvaluateLabelExpression(hhh13404* e, sbyte** s, hhh13404** d, double* low, double* high)
	{
		int num = *(int*)((byte*)e + 4);
		while (num != 2)
		{
			if (num == 5)
			{
				hhh13404* e2 = ehm(e, low, high);
				*(int*)d = (int)e2;
				if (e2 == null)
				{
					return hhh14815();
				}
				return hhh14831.NoError;
			}
			if (num != 7)
			{
				return hhh5845(hhh14831.TypeMismatch);
			}
			hhh13404** operands = (hhh13404**)(*(int*)((byte*)e + 16));
			int num2 = ehk((hhh13404*)(*(int*)operands));
			if (num2 < 0)
			{
				return hhh14815();
			}
			e = ((num2 == 0) ? ((hhh13404*)(*(int*)((byte*)operands + 8))) : ((hhh13404*)(*(int*)((byte*)operands + 4))));
			num = *(int*)((byte*)e + 4);
		}
		*(int*)d = 0;
		sbyte* ptr = ehl(e);
		*(int*)s = (int)ptr;
		if (ptr == null)
		{
			return hhh14815();
		}
		return hhh14831.NoError;
	}

	internal unsafe static hhh14831 EvaluateBooleanExpression(hhh13404* e, int* t, hhh13404** d, double* low, double* high)
	{
		int num = *(int*)((byte*)e + 4);
		while (num != 3)
		{
			if (num == 5)
			{
				hhh13404* e2 = ehm(e, low, high);
				*(int*)d = (int)e2;
				if (e2 == null)
				{
					return hhh14815();
				}
				return hhh14831.NoError;
			}
			if (num != 8)
			{
				return hhh5845(hhh14831.TypeMismatch);
			}
			hhh13404** operands = (hhh13404**)(*(int*)((byte*)e + 16));
			int num2 = ehk((hhh13404*)(*(int*)operands));
			if (num2 < 0)
			{
				return hhh14815();
			}
			e = ((num2 == 0) ? ((hhh13404*)(*(int*)((byte*)operands + 8))) : ((hhh13404*)(*(int*)((byte*)operands + 4))));
			num = *(int*)((byte*)e + 4);
		}
		*(int*)d = 0;
		int num3 = ehk(e);
		*t = num3;
		if (num3 < 0)
		{
			return hhh14815();
		}
		return hhh14831.NoError;
	}

	internal unsafe static hhh14831 CheckDomainNodes(hhh17010* domain)
	{
		hhh14831 status;
		if (domain == null)
		{
			status = hhh14831.Usage;
		}
		else
		{
			status = hhh14831.NoError;
		}
		if (hhh5845(status) != 0)
		{
			return hhh14831.Usage;
		}
		hhh8851* ptr = (hhh8851*)(*(int*)((byte*)domain + 564));
		while (ptr != null)
		{
			if (*(int*)((byte*)ptr + 168) != 0 && ((*(int*)((byte*)ptr + 8) >= 0 || *(int*)((byte*)ptr + 4) != 5) && hhh9681(ptr) != 0))
			{
				return hhh14815();
			}
			ptr = (hhh8851*)(*(int*)((byte*)ptr + 336));
		}
		return hhh14831.NoError;
	}
}
