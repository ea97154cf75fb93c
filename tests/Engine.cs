using System;
using System.Runtime.InteropServices;
using System.Text;
using Xunit;

// The trace is one per process, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// What the tests need of the stand-in beyond Module: its trace, and inputs made in its arena.
/// </summary>
internal static unsafe class Engine {
	[DllImport ("engine")]
	private static extern IntPtr engine_trace();

	/// <summary>
	/// The calls recorded since the last read, one a line.
	/// </summary>
	public static string Trace() {
		return Marshal.PtrToStringAnsi(engine_trace());
	}

	public static long New(uint size) {
		return (long)Module.@new(size);
	}

	public static sbyte* Text(string text) {
		byte[] bytes = Encoding.Latin1.GetBytes(text);
		var data = (byte*)Module.@new((uint)bytes.Length + 1U);
		Marshal.Copy(bytes, 0, (IntPtr)data, bytes.Length);
		data[bytes.Length] = 0;
		return (sbyte*)data;
	}

	public static string Read(sbyte* text) {
		return Encoding.Latin1.GetString((byte*)text, (int)Module.strlen(text));
	}

	public static std.c* String(string text) {
		return Module.StringConstructor((std.c*)New(28U), Text(text));
	}
}
