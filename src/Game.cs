using System.Runtime.InteropServices;

internal partial class Module {
			/// <summary>
			/// Copies the 16-byte spheres of [_First, _Last) to _Dest and returns the end of the copy.
			/// </summary>
			public unsafe static MATH.SSphere* su(std.an.const_iterator _First, std.an.const_iterator _Last, MATH.SSphere* _Dest, std.am* _Al, std._Nonscalar_ptr_iterator_tag _Category) {
				long source = (long)(uint)(*(int*)(&_First));
				long end = (long)(uint)(*(int*)(&_Last));
				for (; source != end; source += 16L)
				{
					*(long*)_Dest = *(long*)source;
					*(long*)((long)_Dest + 8L) = *(long*)(source + 8L);
					_Dest = (MATH.SSphere*)((long)_Dest + 16L);
				}
				return _Dest;
			}

			/// <summary>
			/// CGameLevel destructor: the loader at +68 is deleted before the base object goes.
			/// </summary>
			public unsafe static void tc(MANAGER.CGameLevel* self) {
				int loader = *(int*)((long)self + 68L);
				if (loader != 0)
				{
					delete((void*)(uint)loader);
				}
				BaseObjectDestructor((CBaseObject*)self);
			}

			/// <summary>
			/// CLevelLoader constructor: keeps its level and gives its own address.
			/// </summary>
			public unsafe static int xe(MANAGER.CLevelLoader* self, MANAGER.CGameLevel* level) {
				*(int*)self = (int)level;
				return (int)self;
			}

			[return: MarshalAs (UnmanagedType.I1)]
			public unsafe static bool tf(MANAGER.CGameLevel* self, std.c* line_) {
				return BaseObjectParseLine((CBaseObject*)self, line_);
			}

			/// <summary>
			/// The start that every race level shares: it creates the level's loader.
			/// </summary>
			public unsafe static void tn(MANAGER.CRaceLevel* self) {
				GameLevelCreateLoader((MANAGER.CGameLevel*)self);
			}

			/// <summary>
			/// The model handle for a name: the address of the engine's object of that name.
			/// </summary>
			public unsafe static int abl(std.c* name) {
				return (int)BaseObjectFromName(null, name);
			}

			public unsafe static void va(MEMORY.bh* self) {
				BaseObjectDestructor((CBaseObject*)self);
			}

			public unsafe static void wx(MEMORY.dg* self) {
				BaseObjectDestructor((CBaseObject*)self);
			}
}
