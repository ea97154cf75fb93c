/*
 * Checks each deleting destructor against the engine's trace. Each call must destroy one object or
 * an array of them, in the order the trace records, and free the block only when flag bit 0 is
 * set. Check builds the inputs in the engine's arena. The lambdas in the fact say, per type, what
 * one element's teardown records and what it must hold first.
 */
using System;
using Xunit;

public unsafe class DestructorTests {
	/// <summary>
	/// Destroys an array of two (flags 3 and 2) and single objects (flags 1 and 0), each made and
	/// prepared anew, and compares the trace with what each element should give, last element
	/// first. offset is where the method's pointer sits in an element.
	/// </summary>
	private static void Check(Func<long, uint, long> destroy, uint size, long offset, string singleRelease, Func<long, string> element, Action<long> prepare = null) {
		foreach (uint flags in new[] { 3U, 2U })
		{
			// An array block is a 4-byte count followed by the elements. With size 40, block b
			// holds elements at b+4 and b+44, and the destructor must hand back b.
			long block = Engine.New(4U + 2U * size);
			*(int*)block = 2;
			long first = block + 4L;
			prepare?.Invoke(first);
			prepare?.Invoke(first + size);
			// Bit 0 of the flags frees the whole block. Flag 3 therefore expects a ReleaseMemory
			// of the block after both elements, and flag 2 expects none.
			string expected = element(first + size) + element(first) + (flags == 3U ? $"ReleaseMemory {block}\n" : "");
			// Reading the trace empties it, so only the destructor's own calls are compared.
			Engine.Trace();
			Assert.Equal(block, destroy(first + offset, flags));
			Assert.Equal(expected, Engine.Trace());
		}
		foreach (uint flags in new[] { 1U, 0U })
		{
			long single = Engine.New(size);
			prepare?.Invoke(single);
			// Without bit 1 the pointer is a single object, and flag 1 adds the type's own release
			// call. The caller names that call, since some types give delete and some
			// ReleaseMemory.
			string expected = element(single) + (flags == 1U ? $"{singleRelease} {single}\n" : "");
			Engine.Trace();
			Assert.Equal(single, destroy(single + offset, flags));
			Assert.Equal(expected, Engine.Trace());
		}
	}

	private static string Base(long element) {
		return $"BaseObjectDestructor {element}\n";
	}

	private static int Field(long element, long offset) {
		return *(int*)(element + offset);
	}

	[Fact]
	public void DeletingDestructorsTearDownArraysAndSingleObjects() {
		Check((p, f) => (long)Module.IosBaseDeletingDestructor((std.ios_base*)p, f), 40U, 0L, "delete", e => $"IosBaseDestructor {e}\n");
		Check((p, f) => (long)Module.RigidBodyTemplateDeletingDestructor((PHYSICS.CRigidBodyTemplate*)p, f), 236U, 0L, "ReleaseMemory",
			e => $"delete {Field(e, 68L)}\n" + Base(e), e => *(int*)(e + 68L) = (int)Engine.New(32U));
		Check((p, f) => (long)Module.SfxDeletingDestructor((SOUND.CSFX*)p, f), 92U, 0L, "ReleaseMemory",
			e => $"delete {Field(e, 68L)}\n" + Base(e), e => Module.StringConstructor((std.c*)(e + 64L), Engine.Text("engine start sample")));
		Check((p, f) => (long)Module.PaintBehaviorDeletingDestructor((BEHAVIOR.CPaintBehavior*)p, f), 64U, 0L, "delete", e => $"PaintBehaviorDestructor {e}\n");
		// The ostream method is handed the ios_base at +8, so each element's IosBaseDestructor is
		// expected at that inner address.
		Check((p, f) => (long)Module.OstreamDeletingDestructor((std.l*)p, f), 60U, 8L, "delete", e => $"IosBaseDestructor {e + 8L}\n");
		Check((p, f) => (long)Module.FilebufDeletingDestructor((std.bj*)p, f), 92U, 0L, "delete",
			e => $"delete {Field(e, 56L)}\nMutexDestructor {e + 4L}\n", e => *(int*)(e + 56L) = (int)Engine.New(4U));
		Check((p, f) => (long)Module.GameLevelDeletingDestructor((MANAGER.CGameLevel*)p, f), 176U, 0L, "ReleaseMemory",
			e => $"delete {Field(e, 68L)}\n" + Base(e), e => Module.GameLevelCreateLoader((MANAGER.CGameLevel*)e));
		Check((p, f) => (long)Module.StrstreambufDeletingDestructor((std.strstreambuf*)p, f), 84U, 0L, "delete", e => $"StrstreambufDestructor {e}\n");
		Check((p, f) => (long)Module.IstreamDeletingDestructor((std.j*)p, f), 56U, 4L, "delete", e => $"IosBaseDestructor {e + 4L}\n");
		Check((p, f) => (long)Module.MemoryBufferDeletingDestructor((MEMORY.bh*)p, f), 92U, 0L, "ReleaseMemory", Base);
		Check((p, f) => (long)Module.MemoryBlockDeletingDestructor((MEMORY.dg*)p, f), 92U, 0L, "ReleaseMemory", Base);
	}
}
