/*
 * Checks the base stream buffer and ios helpers on objects made in the engine's arena with
 * hand-built vtables, reading back the fields they set.
 */
using Xunit;

public unsafe class StreamTests {
	private static int GivesA(std.al* self) {
		return 'a';
	}

	private static int GivesEnd(std.al* self) {
		return -1;
	}

	/// <summary>
	/// A stream buffer in the arena, its pointer slots set by sd, with a vtable whose underflow
	/// (slot 4) is the one given.
	/// </summary>
	internal static std.al* Buffer(delegate*<std.al*, int> underflow) {
		var buffer = (std.al*)Engine.New(92U);
		long vtable = Engine.New(48U);
		*(long*)(vtable + 32L) = (long)underflow;
		*(int*)buffer = (int)vtable;
		// After sd, the slot at +32 points to +24, which holds gnext, and the slot at +48 points
		// to +40, which holds the count.
		Module.sd(buffer);
		return buffer;
	}

	[Fact]
	public void UflowTakesACharacterThroughUnderflow() {
		std.al* buffer = Buffer(&GivesA);
		sbyte* text = Engine.Text("\u00e9t");
		*(int*)((long)buffer + 24L) = (int)text;
		*(int*)((long)buffer + 40L) = 2;
		// Underflow only has to succeed; the character itself comes from gnext. It is returned
		// unsigned, 0xE9 rather than -23, while gnext moves one on and the count drops to 1.
		Assert.Equal(0xE9, Module.StreambufUflow(buffer));
		Assert.Equal((int)text + 1, *(int*)((long)buffer + 24L));
		Assert.Equal(1, *(int*)((long)buffer + 40L));

		std.al* atEnd = Buffer(&GivesEnd);
		*(int*)((long)atEnd + 24L) = (int)text;
		*(int*)((long)atEnd + 40L) = 2;
		// When underflow gives -1, nothing is taken, and gnext and the count stay as set.
		Assert.Equal(-1, Module.StreambufUflow(atEnd));
		Assert.Equal((int)text, *(int*)((long)atEnd + 24L));
		Assert.Equal(2, *(int*)((long)atEnd + 40L));
		// The default underflow gives -1, so uflow on a plain buffer fails too.
		Assert.Equal(-1, Module.StreambufUflow(Buffer(&Module.StreambufUnderflow)));
	}

	[Fact]
	public void TheDefaultHooksDoNothing() {
		std.al* buffer = Buffer(&GivesA);
		Assert.Equal(-1, Module.StreambufPbackfail(buffer, 'x'));
		Assert.Equal(-1, Module.StreambufOverflow(buffer, 'x'));
		Assert.Equal(-1, Module.StreambufUnderflow(buffer));
		Assert.Equal(0, Module.StreambufShowmanyc(buffer));
		Assert.Equal(0, Module.StreambufSync(buffer));
		Assert.Equal((long)buffer, (long)Module.StreambufSetbuf(buffer, null, 0));
		Module.StreambufImbue(buffer, (std.locale*)Engine.New(4U));
		// Imbue leaves the pointer slots as sd set them.
		Assert.Equal((int)((long)buffer + 24L), *(int*)((long)buffer + 32L));

		var position = (long)Engine.New(24U);
		for (int i = 0; i < 6; i++)
		{
			*(int*)(position + 4L * i) = 7;
		}
		Module.StreambufSeekoff(buffer, (std.aj*)position, 0, 0, 1);
		// Seekoff writes -1 into the first int and zeroes the ints at 8, 12 and 16, leaving those
		// at 4 and 20 as they were.
		Assert.Equal(new[] { -1, 7, 0, 0, 0, 7 }, Ints(position));
		var other = (long)Engine.New(24U);
		*(int*)(other + 16L) = 7;
		Module.StreambufSeekpos(buffer, (std.aj*)other, *(std.aj*)position, 1);
		// Seekpos writes -1 into the first int and clears the 7 at +16.
		Assert.Equal(new[] { -1, 0, 0, 0, 0, 0 }, Ints(other));
	}

	private static int[] Ints(long position) {
		return new[] { *(int*)position, *(int*)(position + 4L), *(int*)(position + 8L), *(int*)(position + 12L), *(int*)(position + 16L), *(int*)(position + 20L) };
	}

	[Fact]
	public void SetStateAddsToTheStateAndBadWithoutABuffer() {
		var ios = (long)Engine.New(52U);
		*(int*)(ios + 8L) = 2;
		*(int*)(ios + 40L) = (int)Engine.New(60U);
		Module.IosSetState((std.ak*)ios, 0, false);
		Assert.Equal(2, *(int*)(ios + 8L));
		Module.IosSetState((std.ak*)ios, 1, false);
		// The state at +8 is ORed with the new bits, so 2 | 1 is 3.
		Assert.Equal(3, *(int*)(ios + 8L));
		*(int*)(ios + 40L) = 0;
		Module.IosSetState((std.ak*)ios, 1, false);
		// With no buffer at +40, bit 4 is added as well, so 3 | 1 | 4 is 7.
		Assert.Equal(7, *(int*)(ios + 8L));
	}

	[Fact]
	public void InitAttachesTheBufferAndRegistersStandardStreams() {
		var ios = (long)Engine.New(52U);
		long buffer = Engine.New(60U);
		*(int*)(ios + 4L) = 9;
		*(int*)(ios + 44L) = 9;
		Module.IosInit((std.ak*)ios, (std.al*)buffer, false);
		// Init clears +4, the state and +44, keeps the buffer at +40 and sets the fill byte at +48
		// to a space.
		Assert.Equal(new[] { 0, 0, (int)buffer, 0, ' ' }, new[] { *(int*)(ios + 4L), *(int*)(ios + 8L), *(int*)(ios + 40L), *(int*)(ios + 44L), (int)*(sbyte*)(ios + 48L) });

		var standard = (long)Engine.New(52U);
		Module.IosInit((std.ak*)standard, null, true);
		// A null buffer leaves the state at 4, and the standard-stream flag makes +4 nonzero.
		Assert.Equal(4, *(int*)(standard + 8L));
		Assert.NotEqual(0, *(int*)(standard + 4L));
		Assert.Equal((sbyte)' ', *(sbyte*)(standard + 48L));
	}
}
