/*
 * Opens a real temporary file through the filebuf helpers. It checks the fields they set, when
 * written bytes reach the disk, and how closing, resetting and destroying behave. That includes a
 * close that must first flush a converted write through the vtable's overflow.
 */
using System.IO;
using Xunit;

public unsafe class FilebufTests {
	private static int overflows;

	private static int Overflow(std.al* self, int _Meta) {
		overflows++;
		return 0;
	}

	private static int OverflowFails(std.al* self, int _Meta) {
		return -1;
	}

	private static int Field(std.bj* filebuf, long offset) {
		return *(int*)((long)filebuf + offset);
	}

	/// <summary>
	/// The vtable has overflow in slot 1 (+8). +60 is set to 5 first so the test can see
	/// FilebufInit clear it.
	/// </summary>
	private static std.bj* Open(string path, delegate*<std.al*, int, int> overflow) {
		var filebuf = (std.bj*)Engine.New(92U);
		long vtable = Engine.New(48U);
		*(long*)(vtable + 8L) = (long)overflow;
		*(int*)filebuf = (int)vtable;
		*(int*)((long)filebuf + 60L) = 5;
		Module.FilebufInit(filebuf, Module.OpenFile(Engine.Text(path), 2, 64), 1);
		return filebuf;
	}

	[Fact]
	public void FilebufWritesCloseAndReset() {
		string path = Path.GetTempFileName();
		std.bj* filebuf = Open(path, &Overflow);
		var file = (_iobuf*)Field(filebuf, 88L);
		Assert.NotEqual(0L, (long)file);
		// After opening, the open flag at +84 is 1 and the three pointer slots aim into the file
		// object at +8, +0 and +4. The facet, +64 and state fields are all zero.
		Assert.Equal(new[] { 1, (int)file + 8, (int)file, (int)file + 4, 0, 0, 0 }, new[] { (int)*(sbyte*)((long)filebuf + 84L), Field(filebuf, 16L), Field(filebuf, 32L), Field(filebuf, 48L), Field(filebuf, 60L), Field(filebuf, 64L), Field(filebuf, 80L) });

		// A null buffer makes writes unbuffered, so "lap" is on disk at once. A 512-byte buffer
		// then holds " two" until close.
		Assert.Equal((long)filebuf, (long)Module.FilebufSetbuf(filebuf, null, 0));
		Module.fwrite(Engine.Text("lap"), 1U, 3U, file);
		Assert.Equal("lap", File.ReadAllText(path));
		Assert.Equal((long)filebuf, (long)Module.FilebufSetbuf(filebuf, (sbyte*)Engine.New(512U), 512));
		Module.fwrite(Engine.Text(" two"), 1U, 4U, file);
		Assert.Equal("lap", File.ReadAllText(path));

		*(int*)((long)filebuf + 60L) = 5;
		Module.FilebufImbue(filebuf, Module.LocaleConstructor((std.locale*)Engine.New(4U)));
		// The codecvt of a freshly made locale never converts, so imbuing it clears the facet at
		// +60.
		Assert.Equal(0, Field(filebuf, 60L));

		Assert.Equal((long)filebuf, (long)Module.FilebufClose(filebuf));
		Assert.Equal("lap two", File.ReadAllText(path));
		Assert.Equal(new[] { 0, 0, (int)filebuf + 8 }, new[] { Field(filebuf, 88L), (int)*(sbyte*)((long)filebuf + 84L), Field(filebuf, 16L) });
		// Closing an already closed buffer returns null, and so does setting a buffer on it.
		Assert.Equal(0L, (long)Module.FilebufClose(filebuf));
		Assert.Equal(0L, (long)Module.FilebufSetbuf(filebuf, null, 0));

		var unopened = (std.bj*)Engine.New(92U);
		Module.FilebufInit(unopened, null, 0);
		Assert.Equal(new[] { 0, (int)unopened + 8, (int)unopened + 24, 0 }, new[] { (int)*(sbyte*)((long)unopened + 84L), Field(unopened, 16L), Field(unopened, 32L), Field(unopened, 88L) });

		std.bj* destroyed = Open(path, &Overflow);
		Module.fwrite(Engine.Text("pit"), 1U, 3U, (_iobuf*)Field(destroyed, 88L));
		// Flags 0 destroy without freeing the block. The file is still closed, and its bytes reach
		// the disk.
		Module.FilebufDeletingDestructor(destroyed, 0U);
		Assert.Equal("pit", File.ReadAllText(path));
		File.Delete(path);
	}

	[Fact]
	public void CloseEndsAConvertedWriteThroughOverflow() {
		string path = Path.GetTempFileName();
		std.bj* filebuf = Open(path, &Overflow);
		*(int*)((long)filebuf + 60L) = (int)Engine.New(24U);
		*(sbyte*)((long)filebuf + 76L) = 1;
		overflows = 0;
		Assert.Equal((long)filebuf, (long)Module.FilebufClose(filebuf));
		Assert.Equal(1, overflows);

		std.bj* failing = Open(path, &OverflowFails);
		int file = Field(failing, 88L);
		*(int*)((long)failing + 60L) = (int)Engine.New(24U);
		*(sbyte*)((long)failing + 76L) = 1;
		// When overflow fails, the close returns null and leaves the file at +88 open, so the test
		// closes it itself.
		Assert.Equal(0L, (long)Module.FilebufClose(failing));
		Assert.Equal(file, Field(failing, 88L));
		Module.fclose((_iobuf*)file);
		File.Delete(path);
	}
}
