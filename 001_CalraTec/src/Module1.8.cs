/*
 * Holds static helpers of several kinds in one partial class. Two UTF-8 decoders walk a byte
 * buffer and write either UTF-32 code points or Latin-1 bytes. Each returns the advanced output
 * pointer so the caller can measure what was written. A family of Fill* walkers follows the pugi
 * node links (parent at offset 12, first child at 16, previous sibling at 20, next sibling at 24,
 * first attribute at 28). They hand each node or attribute they reach to rrm and, where a walk
 * checks once, stop when once is set and rrm returns true. The rest are small comparison, swap and
 * reset helpers, MFC data-exchange and message code for a connection dialog, and
 * construct/destruct pairs that place a heap-allocated geometry object at offset 4 of an IO
 * wrapper, with pointers kept as 32-bit integers throughout.
 */
using System.Runtime.InteropServices;
using pugi;
using pugi.impl.ad;
using std;

internal partial class Module1
{
	/// <summary>
	/// Decodes size bytes, writing one 32-bit code point per sequence that passes the lead-range
	/// and continuation checks, and returns the pointer just past the last one written. Any other
	/// byte, including a lead byte whose continuation bytes would run past size, is skipped with no
	/// output. Each output consumes at least one byte, so the result never holds more entries than
	/// size.
	/// </summary>
	internal unsafe static uint* DecodeUtf8ToUtf32(byte* data, uint size, uint* result, utf32_writer writer)
	{
		bool flag = size != 0u;
		if (flag)
		{
			do
			{
				byte b = *data;
				bool flag2 = b < 128;
				if (flag2)
				{
					*(int*)result = (int)b;
					result++;
					data++;
					size -= 1u;
					// The word-at-a-time path needs data on a 4-byte boundary and at least four
					// bytes left, because it reads four bytes as one int.
					bool flag3 = ((long)data & 3L) == 0L && size >= 4u;
					if (flag3)
					{
						// The mask has the top bit of each byte set, so a zero result means all
						// four bytes are ASCII and can be copied straight across; the first word
						// with a non-ASCII byte drops back to the per-byte loop.
						while ((*(int*)data & -2139062144) == 0)
						{
							*(int*)result = (int)(*data);
							result++;
							*(int*)result = (int)data[1];
							result++;
							*(int*)result = (int)data[2];
							result++;
							*(int*)result = (int)data[3];
							result++;
							data += 4;
							size -= 4u;
							// Leaving once fewer than four bytes remain keeps the next int read
							// inside the buffer; the outer loop handles the tail.
							bool flag4 = size < 4u;
							if (flag4)
							{
								break;
							}
						}
					}
				}
				else
				{
					// Lead bytes 0xC0 to 0xDF start two-byte sequences; subtracting 192 as
					// unsigned turns anything below 0xC0 into a huge value, so one compare checks
					// both ends of the range.
					uint num = (uint)(b - 192);
					bool flag5 = num <= 31u && size >= 2u;
					if (flag5)
					{
						// Example: C3 A9 gives (0xC3 with its top two bits cleared, 0x03) << 6 |
						// 0x29 = 0xE9.
						byte b2 = data[1];
						// A continuation byte must match 10xxxxxx; otherwise control falls through
						// to the longer forms and finally to the one-byte skip.
						bool flag6 = (b2 & 192) == 128;
						if (flag6)
						{
							*(int*)result = ((b & -193) << 6 | (b2 & 63));
							result++;
							data += 2;
							size -= 2u;
							continue;
						}
					}
					// Three-byte form, lead bytes 0xE0 to 0xEF. Example: E2 82 AC gives ((0x02 <<
					// 6 | 0x02) << 6) | 0x2C = 0x20AC.
					num = (uint)(b - 224);
					bool flag7 = num <= 15u && size >= 3u;
					if (flag7)
					{
						byte b3 = data[1];
						bool flag8 = (b3 & 192) == 128;
						if (flag8)
						{
							byte b4 = data[2];
							bool flag9 = (b4 & 192) == 128;
							if (flag9)
							{
								*(int*)result = (((b & -225) << 6 | (b3 & 63)) << 6 | (b4 & 63));
								result++;
								data += 3;
								size -= 3u;
								continue;
							}
						}
					}
					// Four-byte form, lead bytes 0xF0 to 0xF7: the lead carries three bits and
					// each continuation byte six, for up to 21 bits.
					num = (uint)(b - 240);
					bool flag10 = num <= 7u && size >= 4u;
					if (flag10)
					{
						byte b5 = data[1];
						bool flag11 = (b5 & 192) == 128;
						if (flag11)
						{
							byte b6 = data[2];
							bool flag12 = (b6 & 192) == 128;
							if (flag12)
							{
								byte b7 = data[3];
								bool flag13 = (b7 & 192) == 128;
								if (flag13)
								{
									*(int*)result = ((((b & -241) << 6 | (b5 & 63)) << 6 | (b6 & 63)) << 6 | (b7 & 63));
									result++;
									data += 4;
									size -= 4u;
									continue;
								}
							}
						}
					}
					// No form matched, so only this byte is dropped and decoding resumes at the
					// next one; a truncated sequence at the end is consumed one byte at a time
					// with no output.
					data++;
					size -= 1u;
				}
			}
			while (size != 0u);
		}
		return result;
	}

	/// <summary>
	/// Same walk as DecodeUtf8ToUtf32, but each decoded value is narrowed to one byte, and values
	/// above 255 are written as 63 ('?'). A complete four-byte sequence always becomes 63 without
	/// its value being computed.
	/// </summary>
	internal unsafe static byte* DecodeUtf8ToLatin1(byte* data, uint size, byte* result, latin1_writer writer)
	{
		bool flag = size != 0u;
		if (flag)
		{
			do
			{
				byte b = *data;
				bool flag2 = b < 128;
				if (flag2)
				{
					uint num = (uint)b;
					uint num2 = (num > 255u) ? 63u : num;
					*result = (byte)num2;
					result++;
					data++;
					size -= 1u;
					// Same aligned four-bytes-at-a-time ASCII path as the UTF-32 decoder.
					bool flag3 = ((long)data & 3L) == 0L && size >= 4u;
					if (flag3)
					{
						while ((*(int*)data & -2139062144) == 0)
						{
							num = (uint)(*data);
							uint num3 = (num > 255u) ? 63u : num;
							*result = (byte)num3;
							result++;
							num = (uint)data[1];
							uint num4 = (num > 255u) ? 63u : num;
							*result = (byte)num4;
							result++;
							num = (uint)data[2];
							uint num5 = (num > 255u) ? 63u : num;
							*result = (byte)num5;
							result++;
							num = (uint)data[3];
							uint num6 = (num > 255u) ? 63u : num;
							*result = (byte)num6;
							result++;
							data += 4;
							size -= 4u;
							bool flag4 = size < 4u;
							if (flag4)
							{
								break;
							}
						}
					}
				}
				else
				{
					bool flag5 = (uint)(b - 192) <= 31u && size >= 2u;
					if (flag5)
					{
						byte b2 = data[1];
						bool flag6 = (b2 & 192) == 128;
						if (flag6)
						{
							// Example: C3 A9 decodes to 0xE9 and is kept; C4 81 decodes to 0x101
							// and is written as 63.
							uint num = ((uint)b & 4294967103u) << 6 | (uint)b2 & 63u;
							uint num7 = (num > 255u) ? 63u : num;
							*result = (byte)num7;
							result++;
							data += 2;
							size -= 2u;
							continue;
						}
					}
					bool flag7 = (uint)(b - 224) <= 15u && size >= 3u;
					if (flag7)
					{
						byte b3 = data[1];
						bool flag8 = (b3 & 192) == 128;
						if (flag8)
						{
							byte b4 = data[2];
							bool flag9 = (b4 & 192) == 128;
							if (flag9)
							{
								// Example: E2 82 AC decodes to 0x20AC, which is above 255 and is
								// written as 63.
								uint num = (((uint)b & 4294967071u) << 6 | (uint)b3 & 63u) << 6 | ((uint)b4 & 63u);
								uint num8 = (num > 255u) ? 63u : num;
								*result = (byte)num8;
								result++;
								data += 3;
								size -= 3u;
								continue;
							}
						}
					}
					// A complete four-byte sequence is consumed as a unit and yields a single 63;
					// any other byte is dropped alone.
					bool flag10 = (uint)(b - 240) <= 7u && size >= 4u && (data[1] & 192) == 128 && (data[2] & 192) == 128 && (data[3] & 192) == 128;
					if (flag10)
					{
						*result = 63;
						result++;
						data += 4;
						size -= 4u;
					}
					else
					{
						data++;
						size -= 1u;
					}
				}
			}
			while (size != 0u);
		}
		return result;
	}

	/// <summary>
	/// Measures the zero-terminated string in buf by scanning to its terminator. It then passes
	/// buf, that length, dest, header and header_mask to ryb and returns ryb's result; an empty
	/// string passes length 0.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool CopyStringInPlace(sbyte** dest, uint* header, uint header_mask, sbyte* buf)
	{
		sbyte* ptr = buf;
		bool flag = *buf != 0;
		if (flag)
		{
			do
			{
				ptr++;
			}
			while (*ptr != 0);
		}
		int num = (int)(ptr - buf);
		return ryb(dest, header, header_mask, buf, (uint)num);
	}

	/// <summary>
	/// Returns one of the three pointers using three rox calls. It first orders first and middle,
	/// then keeps the lesser of middle and last, then the greater of that and first; when rox acts
	/// as a strict less-than, this is the median. Example with values 3, 1, 2: the swap gives
	/// first=1, middle=3; last=2 is less, so middle=2; 2 is not less than 1, so the node holding 2
	/// is returned.
	/// </summary>
	internal unsafe static xpath_node* MedianOfThree(xpath_node* first, xpath_node* middle, xpath_node* last, document_order_comparator* pred)
	{
		bool flag = rox(pred, middle, first);
		if (flag)
		{
			xpath_node* ptr = middle;
			middle = first;
			first = ptr;
		}
		bool flag2 = rox(pred, last, middle);
		xpath_node* ptr2;
		if (flag2)
		{
			ptr2 = last;
		}
		else
		{
			ptr2 = middle;
		}
		middle = ptr2;
		bool flag3 = rox(pred, middle, first);
		xpath_node* ptr3;
		if (flag3)
		{
			ptr3 = first;
		}
		else
		{
			ptr3 = middle;
		}
		middle = ptr3;
		return middle;
	}

	/// <summary>
	/// Compares the raw bytes behind the two bools; comparer is not read.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsEqual(equal_to* comparer, bool* lhs, bool* rhs)
	{
		return (byte)((*(byte*)lhs == *(byte*)rhs) ? 1 : 0) != 0;
	}

	/// <summary>
	/// Plain IEEE comparison: NaN is unequal to everything including itself, and 0.0 equals -0.0.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsEqual(equal_to* comparer, double* lhs, double* rhs)
	{
		int num = (*lhs == *rhs) ? 1 : 0;
		return (byte)num != 0;
	}

	/// <summary>
	/// Passes the first 32-bit field of each xpath_string to rce and returns its result; the string
	/// IsNotEqual below returns the negation of the same call.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsEqual(equal_to* comparer, xpath_string* lhs, xpath_string* rhs)
	{
		return rce(*(int*)lhs, *(int*)rhs);
	}

	internal unsafe static void Swap(xpath_ast_node** lhs, xpath_ast_node** rhs)
	{
		xpath_ast_node* ptr = *lhs;
		*lhs = *rhs;
		*rhs = ptr;
	}

	internal unsafe static void Swap(xpath_value_type* lhs, xpath_value_type* rhs)
	{
		xpath_value_type value = *lhs;
		*lhs = *rhs;
		*rhs = value;
	}

	/// <summary>
	/// Byte-wise complement of the bool IsEqual above.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNotEqual(not_equal_to* comparer, bool* lhs, bool* rhs)
	{
		int num = ((*(byte*)lhs == *(byte*)rhs) ? 0 : 1);
		return (byte)num != 0;
	}

	/// <summary>
	/// True whenever either operand is NaN, the exact complement of the double IsEqual.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNotEqual(not_equal_to* comparer, double* lhs, double* rhs)
	{
		int num = (*lhs != *rhs) ? 1 : 0;
		return (byte)num != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNotEqual(not_equal_to* comparer, xpath_string* lhs, xpath_string* rhs)
	{
		return !rce(*(int*)lhs, *(int*)rhs);
	}

	/// <summary>
	/// Both IsLess and IsLessOrEqual return false when either operand is NaN.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsLess(less* comparer, double* lhs, double* rhs)
	{
		int num = (*lhs < *rhs) ? 1 : 0;
		return (byte)num != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsLessOrEqual(less_equal* comparer, double* lhs, double* rhs)
	{
		int num = (*lhs <= *rhs) ? 1 : 0;
		return (byte)num != 0;
	}

	internal unsafe static pz* Forward(pz* value)
	{
		return value;
	}

	/// <summary>
	/// Copies the 32-bit value at source into _Ptr; the first argument is not read.
	/// </summary>
	internal unsafe static void AssignPointer(pz* ignored, char** _Ptr, char** source)
	{
		*(int*)_Ptr = *(int*)source;
	}

	/// <summary>
	/// Doubles _Count but saturates at uint.MaxValue instead of wrapping: 10 gives 20, 2147483647
	/// gives 4294967294, and 2147483648 or more gives 4294967295.
	/// </summary>
	internal static uint DoubleCount(uint _Count)
	{
		uint num = _Count << 1;
		uint num2 = (2147483647u >= _Count) ? num : uint.MaxValue;
		num = num2;
		return num;
	}

	/// <summary>
	/// Reads the 32-bit value at holder, clears holder to zero and returns the old value as a
	/// pointer, so the holder no longer refers to it afterwards.
	/// </summary>
	internal unsafe static void* Release(bym* holder)
	{
		int num = *(int*)holder;
		*(int*)holder = 0;
		return (void*)num;
	}

	/// <summary>
	/// Returns (position[0] + position[8]) - (_Right[0] + _Right[8]) over the 64-bit fields at
	/// offsets 0 and 8. Example: position (2, 10) and _Right (1, 4) give 12 - 5 = 7.
	/// </summary>
	internal unsafe static long Difference(bkd* position, bkd* _Right)
	{
		return *(long*)((byte*)position + 8L) - *(long*)((byte*)_Right + 8L) - *(long*)_Right + *(long*)position;
	}

	/// <summary>
	/// Zeroes the 32-bit fields at offsets 0 and 4 and returns the same pointer so the call can be
	/// chained; the byo overload below does the same.
	/// </summary>
	internal unsafe static byl* Reset(byl* value)
	{
		*(int*)value = 0;
		*(int*)((byte*)value + 4L) = 0;
		return value;
	}

	internal unsafe static byo* Reset(byo* value)
	{
		*(int*)value = 0;
		*(int*)((byte*)value + 4L) = 0;
		return value;
	}

	/// <summary>
	/// Visits the parent of n and then each further ancestor up to the root, never n itself. The
	/// loop uses &amp; rather than &amp;&amp; so rrm runs on every visited node; a true result ends
	/// the walk only when once is set.
	/// </summary>
	internal unsafe static void FillAncestors(xpath_ast_node* astNode, xpath_node_set_raw* ns, xml_node_struct* n, xpath_allocator* alloc, [MarshalAs(UnmanagedType.U1)] bool once, bws axis)
	{
		xml_node_struct* ptr = (xml_node_struct*)(*(int*)((byte*)n + 12L));
		bool flag = ptr != null;
		if (flag)
		{
			while (!(rrm(astNode, ns, ptr, alloc) & once))
			{
				ptr = (xml_node_struct*)(*(int*)((byte*)ptr + 12L));
				bool flag2 = ptr == null;
				if (flag2)
				{
					break;
				}
			}
		}
	}

	/// <summary>
	/// Like FillAncestors, but visits n first; if once is set and rrm returns true for n, no
	/// ancestor is visited.
	/// </summary>
	internal unsafe static void FillAncestorsOrSelf(xpath_ast_node* astNode, xpath_node_set_raw* ns, xml_node_struct* n, xpath_allocator* alloc, [MarshalAs(UnmanagedType.U1)] bool once, bwt axis)
	{
		bool flag = !(rrm(astNode, ns, n, alloc) & once);
		if (flag)
		{
			xml_node_struct* ptr = (xml_node_struct*)(*(int*)((byte*)n + 12L));
			bool flag2 = ptr != null;
			if (flag2)
			{
				while (!(rrm(astNode, ns, ptr, alloc) & once))
				{
					ptr = (xml_node_struct*)(*(int*)((byte*)ptr + 12L));
					bool flag3 = ptr == null;
					if (flag3)
					{
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Visits n's attributes in list order, starting at the link at offset 28 and following each
	/// attribute's next link at offset 16; the attribute overload of rrm also receives n as the
	/// owner.
	/// </summary>
	internal unsafe static void FillAttributes(xpath_ast_node* astNode, xpath_node_set_raw* ns, xml_node_struct* n, xpath_allocator* alloc, [MarshalAs(UnmanagedType.U1)] bool once, bwu axis)
	{
		xml_attribute_struct* ptr = (xml_attribute_struct*)(*(int*)((byte*)n + 28L));
		bool flag = ptr != null;
		if (flag)
		{
			while (!(rrm(astNode, ns, ptr, n, alloc) & once))
			{
				ptr = (xml_attribute_struct*)(*(int*)((byte*)ptr + 16L));
				bool flag2 = ptr == null;
				if (flag2)
				{
					break;
				}
			}
		}
	}

	/// <summary>
	/// Visits the direct children of n, from the first child through successive next siblings.
	/// </summary>
	internal unsafe static void FillChildren(xpath_ast_node* astNode, xpath_node_set_raw* ns, xml_node_struct* n, xpath_allocator* alloc, [MarshalAs(UnmanagedType.U1)] bool once, bwv axis)
	{
		xml_node_struct* ptr = (xml_node_struct*)(*(int*)((byte*)n + 16L));
		bool flag = ptr != null;
		if (flag)
		{
			while (!(rrm(astNode, ns, ptr, alloc) & once))
			{
				ptr = (xml_node_struct*)(*(int*)((byte*)ptr + 24L));
				bool flag2 = ptr == null;
				if (flag2)
				{
					break;
				}
			}
		}
	}

	/// <summary>
	/// Pre-order walk of n's subtree without n. It descends to a first child when there is one;
	/// otherwise it moves to the next sibling, climbing through parents until one has a next
	/// sibling. Reaching n while climbing means the subtree is exhausted, so the method returns
	/// there rather than leaving n's subtree.
	/// </summary>
	internal unsafe static void FillDescendants(xpath_ast_node* astNode, xpath_node_set_raw* ns, xml_node_struct* n, xpath_allocator* alloc, [MarshalAs(UnmanagedType.U1)] bool once, bww axis)
	{
		xml_node_struct* ptr = (xml_node_struct*)(*(int*)((byte*)n + 16L));
		bool flag = ptr != null;
		if (flag)
		{
			while (!(rrm(astNode, ns, ptr, alloc) & once))
			{
				xml_node_struct* ptr2 = (xml_node_struct*)(*(int*)((byte*)ptr + 16L));
				bool flag2 = ptr2 != null;
				if (flag2)
				{
					ptr = ptr2;
				}
				else
				{
					bool flag3 = *(int*)((byte*)ptr + 24L) == 0;
					if (flag3)
					{
						do
						{
							ptr = (xml_node_struct*)(*(int*)((byte*)ptr + 12L));
							bool flag4 = ptr == n;
							if (flag4)
							{
								return;
							}
						}
						while (*(int*)((byte*)ptr + 24L) == 0);
					}
					ptr = (xml_node_struct*)(*(int*)((byte*)ptr + 24L));
				}
				bool flag5 = ptr == null;
				if (flag5)
				{
					break;
				}
			}
		}
	}

	/// <summary>
	/// Same pre-order walk as FillDescendants, preceded by a visit to n itself; with once set, a
	/// true result for n ends the method before any descendant.
	/// </summary>
	internal unsafe static void FillDescendantsOrSelf(xpath_ast_node* astNode, xpath_node_set_raw* ns, xml_node_struct* n, xpath_allocator* alloc, [MarshalAs(UnmanagedType.U1)] bool once, bwx axis)
	{
		bool flag = !(rrm(astNode, ns, n, alloc) & once);
		if (flag)
		{
			xml_node_struct* ptr = (xml_node_struct*)(*(int*)((byte*)n + 16L));
			bool flag2 = ptr != null;
			if (flag2)
			{
				while (!(rrm(astNode, ns, ptr, alloc) & once))
				{
					xml_node_struct* ptr2 = (xml_node_struct*)(*(int*)((byte*)ptr + 16L));
					bool flag3 = ptr2 != null;
					if (flag3)
					{
						ptr = ptr2;
					}
					else
					{
						bool flag4 = *(int*)((byte*)ptr + 24L) == 0;
						if (flag4)
						{
							do
							{
								ptr = (xml_node_struct*)(*(int*)((byte*)ptr + 12L));
								bool flag5 = ptr == n;
								if (flag5)
								{
									return;
								}
							}
							while (*(int*)((byte*)ptr + 24L) == 0);
						}
						ptr = (xml_node_struct*)(*(int*)((byte*)ptr + 24L));
					}
					bool flag6 = ptr == null;
					if (flag6)
					{
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Visits every node after n in document order, excluding n's descendants. It first climbs from
	/// n to the nearest node (n or an ancestor) that has a next sibling, returning if none exists.
	/// It then walks pre-order from that sibling to the end of the document, stopping when a climb
	/// runs past the root.
	/// </summary>
	internal unsafe static void FillFollowing(xpath_ast_node* astNode, xpath_node_set_raw* ns, xml_node_struct* n, xpath_allocator* alloc, [MarshalAs(UnmanagedType.U1)] bool once, bwy axis)
	{
		xml_node_struct* ptr = n;
		bool flag = *(int*)((byte*)n + 24L) == 0;
		if (flag)
		{
			while (*(int*)((byte*)ptr + 24L) == 0)
			{
				ptr = (xml_node_struct*)(*(int*)((byte*)ptr + 12L));
				bool flag2 = ptr == null;
				if (flag2)
				{
					return;
				}
			}
		}
		ptr = (xml_node_struct*)(*(int*)((byte*)ptr + 24L));
		bool flag3 = ptr != null;
		if (flag3)
		{
			while (!(rrm(astNode, ns, ptr, alloc) & once))
			{
				xml_node_struct* ptr2 = (xml_node_struct*)(*(int*)((byte*)ptr + 16L));
				bool flag4 = ptr2 != null;
				if (flag4)
				{
					ptr = ptr2;
				}
				else
				{
					bool flag5 = *(int*)((byte*)ptr + 24L) == 0;
					if (flag5)
					{
						do
						{
							ptr = (xml_node_struct*)(*(int*)((byte*)ptr + 12L));
							bool flag6 = ptr == null;
							if (flag6)
							{
								return;
							}
						}
						while (*(int*)((byte*)ptr + 24L) == 0);
					}
					ptr = (xml_node_struct*)(*(int*)((byte*)ptr + 24L));
				}
				bool flag7 = ptr == null;
				if (flag7)
				{
					break;
				}
			}
		}
	}

	/// <summary>
	/// Visits the siblings after n, nearest first.
	/// </summary>
	internal unsafe static void FillFollowingSiblings(xpath_ast_node* astNode, xpath_node_set_raw* ns, xml_node_struct* n, xpath_allocator* alloc, [MarshalAs(UnmanagedType.U1)] bool once, bwz axis)
	{
		xml_node_struct* ptr = (xml_node_struct*)(*(int*)((byte*)n + 24L));
		bool flag = ptr != null;
		if (flag)
		{
			while (!(rrm(astNode, ns, ptr, alloc) & once))
			{
				ptr = (xml_node_struct*)(*(int*)((byte*)ptr + 24L));
				bool flag2 = ptr == null;
				if (flag2)
				{
					break;
				}
			}
		}
	}

	/// <summary>
	/// Visits the parent of n when it has one; once is not consulted since at most one node is
	/// visited.
	/// </summary>
	internal unsafe static void FillParent(xpath_ast_node* astNode, xpath_node_set_raw* ns, xml_node_struct* n, xpath_allocator* alloc, [MarshalAs(UnmanagedType.U1)] bool once, bxa axis)
	{
		bool flag = *(int*)((byte*)n + 12L) != 0;
		if (flag)
		{
			rrm(astNode, ns, (xml_node_struct*)(*(int*)((byte*)n + 12L)), alloc);
		}
	}

	/// <summary>
	/// Visits the siblings before n, nearest first, by following the link at offset 20. The walk
	/// stops on a node whose next-sibling link is zero: stepping back from the first sibling wraps
	/// to the last one, the only sibling without a next link. Meeting it means every preceding
	/// sibling has been visited, and meeting it on the first step means n has none.
	/// </summary>
	internal unsafe static void FillPrecedingSiblings(xpath_ast_node* astNode, xpath_node_set_raw* ns, xml_node_struct* n, xpath_allocator* alloc, [MarshalAs(UnmanagedType.U1)] bool once, bxc axis)
	{
		xml_node_struct* ptr = (xml_node_struct*)(*(int*)((byte*)n + 20L));
		bool flag = *(int*)((byte*)ptr + 24L) == 0;
		if (!flag)
		{
			while (!(rrm(astNode, ns, ptr, alloc) & once))
			{
				ptr = (xml_node_struct*)(*(int*)((byte*)ptr + 20L));
				bool flag2 = *(int*)((byte*)ptr + 24L) == 0;
				if (flag2)
				{
					break;
				}
			}
		}
	}

	/// <summary>
	/// Visits n alone.
	/// </summary>
	internal unsafe static void FillSelf(xpath_ast_node* astNode, xpath_node_set_raw* ns, xml_node_struct* n, xpath_allocator* alloc, [MarshalAs(UnmanagedType.U1)] bool once, bxd axis)
	{
		rrm(astNode, ns, n, alloc);
	}

	internal unsafe static void Swap(xpath_node** lhs, xpath_node** rhs)
	{
		xpath_node* ptr = *lhs;
		*lhs = *rhs;
		*rhs = ptr;
	}

	/// <summary>
	/// Attribute overload: the attribute itself is not visited; the walk starts at parent and
	/// climbs through its ancestors, and a null parent visits nothing.
	/// </summary>
	internal unsafe static void FillAncestors(xpath_ast_node* astNode, xpath_node_set_raw* ns, xml_attribute_struct* attribute, xml_node_struct* parent, xpath_allocator* alloc, [MarshalAs(UnmanagedType.U1)] bool once, bws axis)
	{
		xml_node_struct* ptr = parent;
		bool flag = parent != null;
		if (flag)
		{
			while (!(rrm(astNode, ns, ptr, alloc) & once))
			{
				ptr = (xml_node_struct*)(*(int*)((byte*)ptr + 12L));
				bool flag2 = ptr == null;
				if (flag2)
				{
					break;
				}
			}
		}
	}

	/// <summary>
	/// Visits the attribute only when the sbyte at offset 3 of astNode equals 2; otherwise rrm is
	/// not called for it. Because of the short-circuit ||, parent and its ancestors are always
	/// walked when the byte is not 2. When it is 2, they are skipped only if once is set and rrm
	/// returned true for the attribute.
	/// </summary>
	internal unsafe static void FillAncestorsOrSelf(xpath_ast_node* astNode, xpath_node_set_raw* ns, xml_attribute_struct* attribute, xml_node_struct* parent, xpath_allocator* alloc, [MarshalAs(UnmanagedType.U1)] bool once, bwt axis)
	{
		bool flag = (int)(*(sbyte*)((byte*)astNode + 3L)) != 2 || !(rrm(astNode, ns, attribute, parent, alloc) & once);
		if (flag)
		{
			xml_node_struct* ptr = parent;
			bool flag2 = parent != null;
			if (flag2)
			{
				while (!(rrm(astNode, ns, ptr, alloc) & once))
				{
					ptr = (xml_node_struct*)(*(int*)((byte*)ptr + 12L));
					bool flag3 = ptr == null;
					if (flag3)
					{
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// At most the attribute itself is visited, under the same offset-3 test as
	/// FillAncestorsOrSelf.
	/// </summary>
	internal unsafe static void FillDescendantsOrSelf(xpath_ast_node* astNode, xpath_node_set_raw* ns, xml_attribute_struct* attribute, xml_node_struct* parent, xpath_allocator* alloc, [MarshalAs(UnmanagedType.U1)] bool once, bwx axis)
	{
		bool flag = (int)(*(sbyte*)((byte*)astNode + 3L)) == 2;
		if (flag)
		{
			rrm(astNode, ns, attribute, parent, alloc);
		}
	}

	/// <summary>
	/// Visits the nodes after the attribute in document order. The pre-order walk starts at parent
	/// but moves before its first visit, so parent is skipped and its children come first, followed
	/// by the rest of the document. It ends when a climb passes the root, or when once is set and
	/// rrm returns true.
	/// </summary>
	internal unsafe static void FillFollowing(xpath_ast_node* astNode, xpath_node_set_raw* ns, xml_attribute_struct* attribute, xml_node_struct* parent, xpath_allocator* alloc, [MarshalAs(UnmanagedType.U1)] bool once, bwy axis)
	{
		xml_node_struct* ptr = parent;
		bool flag = parent != null;
		if (flag)
		{
			do
			{
				xml_node_struct* ptr2 = (xml_node_struct*)(*(int*)((byte*)ptr + 16L));
				bool flag2 = ptr2 != null;
				if (flag2)
				{
					ptr = ptr2;
				}
				else
				{
					bool flag3 = *(int*)((byte*)ptr + 24L) == 0;
					if (flag3)
					{
						do
						{
							ptr = (xml_node_struct*)(*(int*)((byte*)ptr + 12L));
							bool flag4 = ptr == null;
							if (flag4)
							{
								return;
							}
						}
						while (*(int*)((byte*)ptr + 24L) == 0);
					}
					ptr = (xml_node_struct*)(*(int*)((byte*)ptr + 24L));
				}
			}
			while (!(rrm(astNode, ns, ptr, alloc) & once) && ptr != null);
		}
	}

	/// <summary>
	/// Passes parent straight to rrm.
	/// </summary>
	internal unsafe static void FillParent(xpath_ast_node* astNode, xpath_node_set_raw* ns, xml_attribute_struct* attribute, xml_node_struct* parent, xpath_allocator* alloc, [MarshalAs(UnmanagedType.U1)] bool once, bxa axis)
	{
		rrm(astNode, ns, parent, alloc);
	}

	/// <summary>
	/// Delegates to sbz with parent in place of the attribute, forwarding once and axis unchanged.
	/// </summary>
	internal unsafe static void FillPreceding(xpath_ast_node* astNode, xpath_node_set_raw* ns, xml_attribute_struct* attribute, xml_node_struct* parent, xpath_allocator* alloc, [MarshalAs(UnmanagedType.U1)] bool once, bxb axis)
	{
		sbz(astNode, ns, parent, alloc, once, axis);
	}

	/// <summary>
	/// Visits the attribute only under the same offset-3 test used by the other attribute
	/// overloads.
	/// </summary>
	internal unsafe static void FillSelf(xpath_ast_node* astNode, xpath_node_set_raw* ns, xml_attribute_struct* attribute, xml_node_struct* parent, xpath_allocator* alloc, [MarshalAs(UnmanagedType.U1)] bool once, bxd axis)
	{
		bool flag = (int)(*(sbyte*)((byte*)astNode + 3L)) == 2;
		if (flag)
		{
			rrm(astNode, ns, attribute, parent, alloc);
		}
	}

	internal unsafe static char** Forward(char** value)
	{
		return value;
	}

	/// <summary>
	/// Binds dialog members at fixed offsets to controls by ID through MFC data exchange. Control
	/// 1028 is bound both as a control object at 296 and as text at 436, and the int at 428 holds
	/// the state of check box 1368 that OnCheckChanged reads.
	/// </summary>
	internal unsafe static void DoDataExchange(COpenConnection* dialog, CDataExchange* pDX)
	{
		DDX_Control(pDX, 1266, (CWnd*)((byte*)dialog + 168L));
		DDX_Control(pDX, 1028, (CWnd*)((byte*)dialog + 296L));
		DDX_Text(pDX, 1028, (ATL.dj*)((byte*)dialog + 436L));
		DDX_Text(pDX, 1182, (ATL.dj*)((byte*)dialog + 424L));
		DDX_Check(pDX, 1368, (int*)((byte*)dialog + 428L));
		DDX_Text(pDX, 1371, (ATL.dj*)((byte*)dialog + 432L));
	}

	/// <summary>
	/// Returns the message map from sdb; the dialog argument is not read.
	/// </summary>
	internal unsafe static AFX_MSGMAP* GetMessageMap(COpenConnection* dialog)
	{
		return sdb();
	}

	internal unsafe static void DestroyDialog(COpenConnection* dialog)
	{
		uxo((CDialog*)dialog);
	}

	/// <summary>
	/// After uxq(dialog, 1), passes the int at offset 428 to uwz together with the window of
	/// control 1371 and then of control 1182, the two text fields bound at 432 and 424. uxq runs
	/// first, so the value read is whatever it leaves at 428.
	/// </summary>
	internal unsafe static void OnCheckChanged(COpenConnection* dialog)
	{
		uxq((CWnd*)dialog, 1);
		uwz(uui((CWnd*)dialog, 1371), *(int*)((byte*)dialog + 428L));
		uwz(uui((CWnd*)dialog, 1182), *(int*)((byte*)dialog + 428L));
	}

	/// <summary>
	/// Sends CB_SETEDITSEL (322) to the handle at offset 32, with the start in the low word of
	/// lParam and the end in the high word. Example: start 2, end 5 gives 0x00050002; a start of -1
	/// becomes 0xFFFF through the ushort cast.
	/// </summary>
	internal unsafe static int SetEditSelection(CComboBox* comboBox, int nStartChar, int nEndChar)
	{
		return SendMessageW(*(int*)((byte*)comboBox + 32L), 322u, 0u, (nEndChar << 16 | (ushort)nStartChar));
	}

	/// <summary>
	/// Sends WM_SETICON (128) with bBigIcon as wParam and the icon as lParam, returning
	/// SendMessageW's result as an icon handle.
	/// </summary>
	internal unsafe static HICON__* SetIcon(CWnd* window, HICON__* hIcon, int bBigIcon)
	{
		return SendMessageW(*(int*)((byte*)window + 32L), 128u, (uint)bBigIcon, hIcon);
	}

	/// <summary>
	/// Writes x to the double at offset 0 and y to the one at offset 8, returning point for
	/// chaining.
	/// </summary>
	internal unsafe static PPoint* SetPoint(PPoint* point, double _x, double _y)
	{
		*(double*)point = _x;
		*(double*)((byte*)point + 8L) = _y;
		return point;
	}

	/// <summary>
	/// Zeroes the three doubles at offsets 0, 8 and 16.
	/// </summary>
	internal unsafe static CBPolyline.Vertex* ResetVertex(CBPolyline.Vertex* vertex)
	{
		*(double*)((byte*)vertex + 8L) = 0.0;
		*(double*)vertex = 0.0;
		*(double*)((byte*)vertex + 16L) = 0.0;
		return vertex;
	}

	/// <summary>
	/// Allocates 432 bytes, runs sdm on them and stores the result at offset 4 of io, or null if
	/// the allocation returned null. flag becomes true only after sdm returns, so the finally block
	/// frees the memory, with the same size, only when sdm threw; the exception then propagates
	/// without reaching the store.
	/// </summary>
	internal unsafe static void ConstructBlock(IOBlock* io)
	{
		CBBlock* ptr = (CBBlock*)@new(432u);
		bool flag = false;
		CBBlock* ptr2;
		try
		{
			bool flag2 = ptr != null;
			if (flag2)
			{
				CBBlock* ptr3 = sdm(ptr, 0, 0);
				flag = true;
				ptr2 = ptr3;
			}
			else
			{
				ptr2 = null;
				flag = true;
			}
		}
		finally
		{
			bool flag3 = !flag;
			if (flag3)
			{
				delete((void*)ptr, 432u);
			}
		}
		*(int*)((byte*)io + 4L) = (int)ptr2;
	}

	/// <summary>
	/// Hands io to sfa as an IOPrim; every Destruct* method in this class does the same.
	/// </summary>
	internal unsafe static void DestructBlock(IOBlock* io)
	{
		sfa((IOPrim*)io);
	}

	/// <summary>
	/// Same pattern as ConstructBlock, with 392 bytes and sdw.
	/// </summary>
	internal unsafe static void ConstructPolyline(IOPolyline* io)
	{
		CBPolyline* ptr = (CBPolyline*)@new(392u);
		bool flag = false;
		CBPolyline* ptr2;
		try
		{
			bool flag2 = ptr != null;
			if (flag2)
			{
				CBPolyline* ptr3 = sdw(ptr, 0);
				flag = true;
				ptr2 = ptr3;
			}
			else
			{
				ptr2 = null;
				flag = true;
			}
		}
		finally
		{
			bool flag3 = !flag;
			if (flag3)
			{
				delete((void*)ptr, 392u);
			}
		}
		*(int*)((byte*)io + 4L) = (int)ptr2;
	}

	internal unsafe static void DestructPolyline(IOPolyline* io)
	{
		sfa((IOPrim*)io);
	}

	/// <summary>
	/// Same pattern, with 408 bytes and sdp.
	/// </summary>
	internal unsafe static void ConstructLine(IOLine* io)
	{
		CBLine* ptr = (CBLine*)@new(408u);
		bool flag = false;
		CBLine* ptr2;
		try
		{
			bool flag2 = ptr != null;
			if (flag2)
			{
				CBLine* ptr3 = sdp(ptr, 0);
				flag = true;
				ptr2 = ptr3;
			}
			else
			{
				ptr2 = null;
				flag = true;
			}
		}
		finally
		{
			bool flag3 = !flag;
			if (flag3)
			{
				delete((void*)ptr, 408u);
			}
		}
		*(int*)((byte*)io + 4L) = (int)ptr2;
	}

	internal unsafe static void DestructLine(IOLine* io)
	{
		sfa((IOPrim*)io);
	}

	/// <summary>
	/// Same pattern, with 392 bytes and sds.
	/// </summary>
	internal unsafe static void ConstructUnknown(IOUnknown* io)
	{
		CBUnknown* ptr = (CBUnknown*)@new(392u);
		bool flag = false;
		CBUnknown* ptr2;
		try
		{
			bool flag2 = ptr != null;
			if (flag2)
			{
				CBUnknown* ptr3 = sds(ptr, 0);
				flag = true;
				ptr2 = ptr3;
			}
			else
			{
				ptr2 = null;
				flag = true;
			}
		}
		finally
		{
			bool flag3 = !flag;
			if (flag3)
			{
				delete((void*)ptr, 392u);
			}
		}
		*(int*)((byte*)io + 4L) = (int)ptr2;
	}

	internal unsafe static void DestructUnknown(IOUnknown* io)
	{
		sfa((IOPrim*)io);
	}

	/// <summary>
	/// Same pattern, with 392 bytes and sdz.
	/// </summary>
	internal unsafe static void ConstructPoint(IOPoint* io)
	{
		CBPoint* ptr = (CBPoint*)@new(392u);
		bool flag = false;
		CBPoint* ptr2;
		try
		{
			bool flag2 = ptr != null;
			if (flag2)
			{
				CBPoint* ptr3 = sdz(ptr, 0);
				flag = true;
				ptr2 = ptr3;
			}
			else
			{
				ptr2 = null;
				flag = true;
			}
		}
		finally
		{
			bool flag3 = !flag;
			if (flag3)
			{
				delete((void*)ptr, 392u);
			}
		}
		*(int*)((byte*)io + 4L) = (int)ptr2;
	}

	internal unsafe static void DestructPoint(IOPoint* io)
	{
		sfa((IOPrim*)io);
	}

	/// <summary>
	/// Same pattern, with 416 bytes and sec; the size given to delete matches the one given to new.
	/// </summary>
	internal unsafe static void ConstructCircle(IOCircle* io)
	{
		CBCircle* ptr = (CBCircle*)@new(416u);
		bool flag = false;
		CBCircle* ptr2;
		try
		{
			bool flag2 = ptr != null;
			if (flag2)
			{
				CBCircle* ptr3 = sec(ptr, 0);
				flag = true;
				ptr2 = ptr3;
			}
			else
			{
				ptr2 = null;
				flag = true;
			}
		}
		finally
		{
			bool flag3 = !flag;
			if (flag3)
			{
				delete((void*)ptr, 416u);
			}
		}
		*(int*)((byte*)io + 4L) = (int)ptr2;
	}

	/// <summary>
	/// Like the other Destruct* methods, passes io to sfa as an IOPrim.
	/// </summary>
	internal unsafe static void DestructCircle(IOCircle* io)
	{
		sfa((IOPrim*)io);
	}
}
