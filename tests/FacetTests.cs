/*
 * Exercises the ctype, codecvt and numpunct helpers on blocks from the engine's arena. It checks
 * their results and, for the tidy methods, the release calls the trace records.
 */
using Xunit;

public unsafe class FacetTests {
	[Fact]
	public void CtypeMapsCaseAndWidth() {
		var ctype = (std.g*)Engine.New(24U);
		Assert.Equal((sbyte)'a', Module.CtypeToLower(ctype, (sbyte)'A'));
		Assert.Equal((sbyte)'Q', Module.CtypeToUpper(ctype, (sbyte)'q'));
		sbyte* text = Engine.Text("Grand Prix \u00e9!");
		// The text is 13 Latin-1 bytes, with é taking one, so end is one past the "!". Each range
		// call returns end.
		sbyte* end = text + 13;
		Assert.Equal((long)end, (long)Module.CtypeToUpper(ctype, text, end));
		// Only the ASCII letters change case; é and the punctuation stay as they were.
		Assert.Equal("GRAND PRIX \u00e9!", Engine.Read(text));
		Assert.Equal((long)end, (long)Module.CtypeToLower(ctype, text, end));
		Assert.Equal("grand prix \u00e9!", Engine.Read(text));
		// An empty range changes nothing and returns its start.
		Assert.Equal((long)text, (long)Module.CtypeToLower(ctype, text, text));
		// -23 is é as a signed byte, and widening leaves it unchanged.
		Assert.Equal((sbyte)-23, Module.CtypeWiden(ctype, (sbyte)-23));
		Assert.Equal((sbyte)'x', Module.CtypeNarrow(ctype, (sbyte)'x', (sbyte)'?'));
	}

	[Fact]
	public void CtypeTidyReleasesTheTableAsItsFlagSays() {
		var ctype = (std.g*)Engine.New(24U);
		long table = Engine.New(256U);
		*(int*)((long)ctype + 16L) = (int)table;
		Engine.Trace();
		*(int*)((long)ctype + 20L) = 1;
		Module.CtypeTidy(ctype);
		Assert.Equal($"free {table}\n", Engine.Trace());
		table = Engine.New(256U);
		*(int*)((long)ctype + 16L) = (int)table;
		*(int*)((long)ctype + 20L) = -1;
		Module.CtypeTidy(ctype);
		Assert.Equal($"ReleaseMemory {table}\n", Engine.Trace());
		*(int*)((long)ctype + 20L) = 0;
		Module.CtypeTidy(ctype);
		Assert.Equal("", Engine.Trace());
	}

	[Fact]
	public void CodecvtPassesCharsThroughUnconverted() {
		var codecvt = (std.bw*)Engine.New(24U);
		Assert.True(Module.CodecvtAlwaysNoconv((std.codecvt_base*)codecvt));
		Assert.Equal(1, Module.CodecvtMaxLength((std.codecvt_base*)codecvt));
		Assert.Equal(1, Module.CodecvtEncoding((std.codecvt_base*)codecvt));
		var state = (int*)Engine.New(4U);
		var from = (sbyte*)Engine.New(8U);
		var to = (sbyte*)Engine.New(8U);
		var next = (sbyte**)Engine.New(16U);
		// 3 is the result the facet gives for every call here. Both next pointers are left at the
		// start of their ranges, so no character is consumed or produced.
		Assert.Equal(3, Module.CodecvtIn(codecvt, state, from, from + 8, next, to, to + 8, next + 1));
		Assert.Equal((int)from, *(int*)next);
		Assert.Equal((int)to, *(int*)(next + 1));
		*(long*)next = 0L;
		*(long*)(next + 1) = 0L;
		Assert.Equal(3, Module.CodecvtOut(codecvt, state, from, from + 8, next, to, to + 8, next + 1));
		Assert.Equal((int)from, *(int*)next);
		Assert.Equal((int)to, *(int*)(next + 1));
		*(long*)next = -1L;
		Assert.Equal(3, Module.CodecvtUnshift(codecvt, state, to, to + 8, next));
		Assert.Equal((int)to, *(int*)next);
	}

	[Fact]
	public void NumpunctTidyReleasesItsThreeNames() {
		var numpunct = (long)Engine.New(24U);
		long grouping = Engine.New(4U), falseName = Engine.New(8U), trueName = Engine.New(8U);
		*(int*)(numpunct + 8L) = (int)grouping;
		*(int*)(numpunct + 16L) = (int)falseName;
		*(int*)(numpunct + 20L) = (int)trueName;
		Engine.Trace();
		Module.NumpunctTidy((std.cg*)numpunct);
		// The three pointers at +8, +16 and +20 are released in that order.
		Assert.Equal($"ReleaseMemory {grouping}\nReleaseMemory {falseName}\nReleaseMemory {trueName}\n", Engine.Trace());
	}
}
