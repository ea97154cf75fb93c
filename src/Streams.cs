using System.Runtime.InteropServices;

internal partial class Module {
			public const int _BADOFF = -1;

			public const long _Fpz = 0L;

			/// <summary>
			/// The initial conversion states.
			/// </summary>
			public const int ho = 0;

			public const int gn = 0;

			/// <summary>
			/// The ids by which a locale finds its ctype and codecvt facets.
			/// </summary>
			public static readonly uint CtypeFacetId = 1U;

			public static readonly uint CodecvtFacetId = 2U;

			/// <summary>
			/// underflow, the virtual in slot 4.
			/// </summary>
			public unsafe static int ri(std.al* self) {
				long vtable = (long)(uint)(*(int*)self);
				return ((delegate*<std.al*, int>)(*(long*)(vtable + 32L)))(self);
			}

			/// <summary>
			/// Takes the character at gnext through the pointer slots, moves gnext on and lowers
			/// gcount.
			/// </summary>
			public unsafe static int pp(std.al* self) {
				int* count = (int*)(uint)(*(int*)((long)self + 48L));
				int* next = (int*)(uint)(*(int*)((long)self + 32L));
				*count = *count - 1;
				byte character = *(byte*)(uint)(*next);
				*next = *next + 1;
				return character;
			}

			/// <summary>
			/// Aims the pointer slots at the buffer's own fields and empties the get and put areas.
			/// </summary>
			public unsafe static void sd(std.al* self) {
				*(int*)((long)self + 16L) = (int)((long)self + 8L);
				*(int*)((long)self + 20L) = (int)((long)self + 12L);
				*(int*)((long)self + 32L) = (int)((long)self + 24L);
				*(int*)((long)self + 36L) = (int)((long)self + 28L);
				*(int*)((long)self + 48L) = (int)((long)self + 40L);
				*(int*)((long)self + 52L) = (int)((long)self + 44L);
				*(int*)((long)self + 8L) = 0;
				*(int*)((long)self + 12L) = 0;
				*(int*)((long)self + 24L) = 0;
				*(int*)((long)self + 28L) = 0;
				*(int*)((long)self + 40L) = 0;
				*(int*)((long)self + 44L) = 0;
			}

			/// <summary>
			/// Widens through the ctype facet of the stream's locale at +36.
			/// </summary>
			public unsafe static sbyte si(std.ak* self, sbyte _Byte) {
				var locale = (std.locale*)(uint)(*(int*)((long)self + 36L));
				return CtypeWiden((std.g*)LocaleGetFacet(locale, CtypeFacetId), _Byte);
			}

			public unsafe static std.bw* sq(std.locale* _Loc) {
				return (std.bw*)LocaleGetFacet(_Loc, CodecvtFacetId);
			}

			/// <summary>
			/// A facet that never converts is not kept; any other is kept at +60 and the get and put
			/// areas are cleared.
			/// </summary>
			public unsafe static void rr(std.bj* self, std.bw* _Newpcvt) {
				if (CodecvtAlwaysNoconv((std.codecvt_base*)_Newpcvt))
				{
					*(int*)((long)self + 60L) = 0;
				}
				else
				{
					*(int*)((long)self + 60L) = (int)_Newpcvt;
					sd((std.al*)self);
				}
			}

			/// <summary>
			/// Ends a write that went through a facet: the put area goes out through overflow (slot
			/// 1), then the facet's shift sequence, where noconv means nothing more to write.
			/// </summary>
			[return: MarshalAs (UnmanagedType.I1)]
			public unsafe static bool rq(std.bj* self) {
				if (*(int*)((long)self + 60L) == 0 || *(sbyte*)((long)self + 76L) == 0)
				{
					return true;
				}
				long vtable = (long)(uint)(*(int*)self);
				if (((delegate*<std.al*, int, int>)(*(long*)(vtable + 8L)))((std.al*)self, -1) == -1)
				{
					return false;
				}
				sbyte* buffer = stackalloc sbyte[8];
				sbyte* next;
				var facet = (std.bw*)(uint)(*(int*)((long)self + 60L));
				return CodecvtUnshift(facet, (int*)((long)self + 80L), buffer, buffer + 8, &next) == 3;
			}

			/// <summary>
			/// Complete ostream destructor: the ios_base sits at +8.
			/// </summary>
			public unsafe static void qz(std.l* self) {
				IosBaseDestructor((std.ios_base*)((long)self + 8L));
			}

			/// <summary>
			/// Complete istream destructor: the ios_base sits at +4.
			/// </summary>
			public unsafe static void vh(std.j* self) {
				IosBaseDestructor((std.ios_base*)((long)self + 4L));
			}

			/// <summary>
			/// Closes the file when the buffer opened it, then deletes the locale at +56 and destroys
			/// the mutex at +4.
			/// </summary>
			public unsafe static void qk(std.bj* self) {
				if (*(sbyte*)((long)self + 84L) != 0)
				{
					FilebufClose(self);
				}
				int locale = *(int*)((long)self + 56L);
				if (locale != 0)
				{
					delete((void*)(uint)locale);
				}
				MutexDestructor((std._Mutex*)((long)self + 4L));
			}
}
