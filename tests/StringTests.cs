/*
 * Tests drive a string type in Module through raw pointers into memory from Engine, covering
 * building, copying, filling, substrings, indexing, the begin iterator, comparison, equality,
 * destruction, out-of-range offsets and an error's message. Engine.Trace returns the calls
 * recorded since its previous call.
 */
using Xunit;

public unsafe class StringTests {
	private const string Long = "a text longer than fifteen";

	[Fact]
	public void StringsAreMadeComparedAndReleased() {
		std.c* shortText = Engine.String("race");
		std.c* longText = Engine.String(Long);
		Assert.Equal("race", Engine.Read(Module.StringCStr(shortText)));
		Assert.Equal(Long, Engine.Read(Module.StringCStr(longText)));
		// Short text sits inline, four bytes past the object's start.
		Assert.Equal((long)shortText + 4L, (long)Module.StringCStr(shortText));
		// Long is past fifteen characters, so its text lives in a separate buffer.
		Assert.NotEqual((long)longText + 4L, (long)Module.StringCStr(longText));

		// Every string object here takes a 28-byte block.
		std.c* copy = Module.StringConstructor((std.c*)Engine.New(28U), longText);
		Assert.Equal(Long, Engine.Read(Module.StringCStr(copy)));
		Assert.NotEqual((long)Module.StringCStr(longText), (long)Module.StringCStr(copy));
		std.c* stars = Module.StringConstructor((std.c*)Engine.New(28U), 20U, (sbyte)'*');
		Assert.Equal(new string('*', 20), Engine.Read(Module.StringCStr(stars)));
		std.c* part = Module.Substring(longText, (std.c*)Engine.New(28U), 2U, 4U);
		Assert.Equal("text", Engine.Read(Module.StringCStr(part)));

		Assert.Equal((sbyte)'c', *Module.StringAt(shortText, 2U));
		var begin = (std.c.iterator*)Engine.New(4U);
		Module.StringBegin(longText, begin);
		Assert.Equal((int)Module.StringCStr(longText), *(int*)begin);

		Assert.Equal(0, Module.StringCompare(shortText, Engine.Text("race")));
		// When one string is a prefix of the other, the longer one compares greater: "race"
		// against "rac" gives 1.
		Assert.Equal(1, Module.StringCompare(shortText, Engine.Text("rac")));
		Assert.Equal(-1, Module.StringCompare(shortText, Engine.Text("races")));
		Assert.True(Module.StringCompare(shortText, Engine.Text("rice")) < 0);
		Assert.Equal(0, Module.StringCompare(longText, 2U, 4U, Engine.Text("text"), 4U));
		// A count of 100 is cut down to the 24 characters left after offset 2, which is longer
		// than "text", so the result is positive.
		Assert.True(Module.StringCompare(longText, 2U, 100U, Engine.Text("text"), 4U) > 0);
		Assert.True(Module.StringEquals(shortText, Engine.Text("race")));
		Assert.False(Module.StringEquals(shortText, Engine.Text("rac")));
		Assert.False(Module.StringEquals(shortText, Engine.Text("races")));
		Assert.False(Module.StringEquals(shortText, Engine.Text("rice")));

		// This call empties the trace so only the destructors show up.
		Engine.Trace();
		uint buffer = (uint)Module.StringCStr(longText);
		Module.StringDestructor(longText);
		Module.StringDestructor(shortText);
		// Only the long string frees a buffer. The short one deletes nothing.
		Assert.Equal($"delete {buffer}\n", Engine.Trace());
		Assert.Equal("", Engine.Read(Module.StringCStr(longText)));
	}

	[Fact]
	public void AnOffsetPastTheEndIsOutOfRange() {
		std.c* text = Engine.String("race");
		Engine.Trace();
		// Offset 5 is past the length of 4, so the trace names the target object.
		std.c* part = Module.Substring(text, (std.c*)Engine.New(28U), 5U, 1U);
		Assert.Equal($"StringThrowOutOfRange {(uint)part}\n", Engine.Trace());
		Assert.Equal("", Engine.Read(Module.StringCStr(part)));
		Module.StringCompare(text, 5U, 1U, Engine.Text("e"), 1U);
		Assert.Equal($"StringThrowOutOfRange {(uint)text}\n", Engine.Trace());
	}

	[Fact]
	public void LogicErrorGivesItsMessage() {
		var error = (long)Engine.New(40U);
		// The error's message string sits 12 bytes into its 40-byte block.
		Module.StringConstructor((std.c*)(error + 12L), Engine.Text("bad"));
		Assert.Equal("bad", Engine.Read(Module.LogicErrorWhat((std.logic_error*)error)));
		Module.StringConstructor((std.c*)(error + 12L), Engine.Text(Long));
		Assert.Equal(Long, Engine.Read(Module.LogicErrorWhat((std.logic_error*)error)));
	}
}
