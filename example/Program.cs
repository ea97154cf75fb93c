using System;
using System.Runtime.InteropServices;

/// <summary>
/// Does the host's part: makes objects with the engine's allocator, runs a few of the module's
/// jobs and prints what they give and what the engine recorded.
/// </summary>
internal static unsafe class Program {
	[DllImport ("engine")]
	private static extern IntPtr engine_trace();

	private static void Main() {
		const string name = "Mountain Pass, reversed, night";
		var text = (sbyte*)Marshal.StringToCoTaskMemAnsi(name);
		var level = (std.c*)Module.@new(28U);
		Module.StringConstructor(level, text);
		Marshal.FreeCoTaskMem((IntPtr)text);
		Console.WriteLine($"string: {Marshal.PtrToStringAnsi((IntPtr)Module.StringCStr(level))}");
		Module.StringDestructor(level);

		var x = (float*)Module.@new(12U);
		var y = (float*)Module.@new(12U);
		var z = (float*)Module.@new(12U);
		x[0] = 1.0f;
		y[1] = 1.0f;
		Module.VectorCross((MATH.n*)z, (MATH.n*)x, (MATH.n*)y);
		Console.WriteLine($"cross: ({z[0]}, {z[1]}, {z[2]})");

		var hud = (long)Module.AllocateBaseObject(108U);
		*(float*)(hud + 64L) = 320.0f;
		*(float*)(hud + 68L) = 240.0f;
		*(float*)(hud + 88L) = (float)(Math.PI / 2.0);
		*(float*)(hud + 100L) = 2.0f;
		*(float*)(hud + 104L) = 2.0f;
		Module.HudObjectRender((CHUDObject*)hud);

		Console.Write($"engine trace:\n{Marshal.PtrToStringAnsi(engine_trace())}");
	}
}
