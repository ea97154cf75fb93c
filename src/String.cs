internal partial class Module {
			/// <summary>
			/// Assigns _Count characters of _Right from _Off on, at most as many as remain. An offset
			/// past the end is out of range.
			/// </summary>
			public unsafe static std.c* rb(std.c* self, std.c* _Right, uint _Off, uint _Count) {
				uint size = (uint)(*(int*)((long)_Right + 20L));
				if (size < _Off)
				{
					StringThrowOutOfRange((std._String_base*)self);
					return self;
				}
				if (size - _Off < _Count)
				{
					_Count = size - _Off;
				}
				if (StringGrow(self, _Count))
				{
					memmove(StringCStr(self), StringCStr(_Right) + _Off, _Count);
					StringSetSize(self, _Count);
				}
				return self;
			}

			public unsafe static std.c* rb(std.c* self, sbyte* _Ptr, uint _Count) {
				if (StringGrow(self, _Count))
				{
					memmove(StringCStr(self), _Ptr, _Count);
					StringSetSize(self, _Count);
				}
				return self;
			}

			public unsafe static std.c* rb(std.c* self, uint _Count, sbyte _Ch) {
				if (StringGrow(self, _Count))
				{
					sbyte* data = StringCStr(self);
					for (uint i = 0U; i < _Count; i++)
					{
						data[i] = _Ch;
					}
					StringSetSize(self, _Count);
				}
				return self;
			}

			/// <summary>
			/// Makes room for _Newsize characters. Past the capacity the text moves to a heap block
			/// of capacity _Newsize | 15 from @new, and a former heap block goes back with delete;
			/// the old text is not kept, since every caller overwrites it. Returns whether there is
			/// anything to copy; an empty string is terminated here.
			/// </summary>
			private unsafe static bool StringGrow(std.c* self, uint _Newsize) {
				if (_Newsize == uint.MaxValue)
				{
					StringThrowLengthError((std._String_base*)self);
					return false;
				}
				uint capacity = (uint)(*(int*)((long)self + 24L));
				if (capacity < _Newsize)
				{
					uint newCapacity = _Newsize | 15U;
					void* buffer = @new(newCapacity + 1U);
					if (16U <= capacity)
					{
						delete((void*)(*(int*)((long)self + 4L)));
					}
					*(int*)((long)self + 4L) = (int)buffer;
					*(int*)((long)self + 24L) = (int)newCapacity;
				}
				else if (_Newsize == 0U)
				{
					StringSetSize(self, 0U);
				}
				return 0U < _Newsize;
			}

			private unsafe static void StringSetSize(std.c* self, uint _Newsize) {
				*(int*)((long)self + 20L) = (int)_Newsize;
				StringCStr(self)[_Newsize] = 0;
			}
}
