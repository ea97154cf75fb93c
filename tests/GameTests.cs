/*
 * Checks the vector math, the sphere list, the object manager, levels, the HUD and world objects.
 * It uses vectors and objects laid out by hand in the engine's arena. Where a method forwards to
 * the engine, the trace shows which calls it made and in what order.
 */
using Xunit;

public unsafe class GameTests {
	private static float* Vector(float x, float y, float z) {
		var vector = (float*)Engine.New(12U);
		vector[0] = x;
		vector[1] = y;
		vector[2] = z;
		return vector;
	}

	private static float[] Read(float* vector) {
		return new[] { vector[0], vector[1], vector[2] };
	}

	[Fact]
	public void Vectors() {
		// A 3-4-5 triangle, so the length is 5.
		Assert.Equal(5.0f, Module.VectorLength((MATH.n*)Vector(3.0f, 4.0f, 0.0f)));
		float* unit = Vector(3.0f, 0.0f, 4.0f);
		Module.VectorNormalize((MATH.n*)unit);
		Assert.Equal(new[] { 0.6f, 0.0f, 0.8f }, Read(unit));
		float* zero = Vector(0.0f, 0.0f, 0.0f);
		// A zero vector stays zero rather than being divided by its zero length.
		Module.VectorNormalize((MATH.n*)zero);
		Assert.Equal(new[] { 0.0f, 0.0f, 0.0f }, Read(zero));
		float* difference = Vector(0.0f, 0.0f, 0.0f);
		Module.VectorSubtract((MATH.n*)difference, (MATH.n*)Vector(5.0f, 3.0f, 1.0f), (MATH.n*)Vector(1.0f, 2.0f, 3.0f));
		Assert.Equal(new[] { 4.0f, 1.0f, -2.0f }, Read(difference));
		float* x = Vector(1.0f, 0.0f, 0.0f);
		float* cross = Vector(0.0f, 0.0f, 0.0f);
		Module.VectorCross((MATH.n*)cross, (MATH.n*)x, (MATH.n*)Vector(0.0f, 1.0f, 0.0f));
		Assert.Equal(new[] { 0.0f, 0.0f, 1.0f }, Read(cross));
		// The output here is also the first input, yet the result still equals x × y, so no
		// component written early feeds a later one.
		Module.VectorCross((MATH.n*)x, (MATH.n*)x, (MATH.n*)Vector(0.0f, 1.0f, 0.0f));
		Assert.Equal(new[] { 0.0f, 0.0f, 1.0f }, Read(x));
	}

	[Fact]
	public void SphereLists() {
		long elements = Engine.New(32U);
		// Eight floats fill 32 bytes, which is two 16-byte spheres.
		for (int i = 0; i < 8; i++)
		{
			*(float*)(elements + 4L * i) = i;
		}
		// The list keeps its first element at +4, its end at +8 and its capacity end at +12.
		var list = (std.an*)Engine.New(16U);
		*(int*)((long)list + 4L) = (int)elements;
		*(int*)((long)list + 8L) = (int)elements + 32;
		*(int*)((long)list + 12L) = (int)elements + 32;
		var copy = (float*)Engine.New(32U);
		std.an.const_iterator first, last;
		*(int*)&first = (int)elements;
		*(int*)&last = (int)elements + 32;
		// Copying two spheres returns copy + 32, the end of what was written.
		Assert.Equal((long)copy + 32L, (long)Module.SphereListUninitializedCopy(list, first, last, (MATH.SSphere*)copy));
		Assert.Equal(new float[] { 0, 1, 2, 3, 4, 5, 6, 7 }, new[] { copy[0], copy[1], copy[2], copy[3], copy[4], copy[5], copy[6], copy[7] });

		Engine.Trace();
		Module.SphereListTidy(list);
		Assert.Equal($"delete {elements}\n", Engine.Trace());
		Assert.Equal(new[] { 0, 0, 0 }, new[] { *(int*)((long)list + 4L), *(int*)((long)list + 8L), *(int*)((long)list + 12L) });
		// A second tidy finds the fields already zeroed and records no delete.
		Module.SphereListTidy(list);
		*(int*)((long)list + 4L) = (int)copy;
		*(int*)((long)list + 8L) = (int)copy + 32;
		Module.SphereListDestructor(list);
		// The destructor empties the list too, so the second call records nothing and only one
		// delete of copy appears.
		Module.SphereListDestructor(list);
		Assert.Equal($"delete {(long)copy}\n", Engine.Trace());
		Assert.Equal(new[] { 0, 0, 0 }, new[] { *(int*)((long)list + 4L), *(int*)((long)list + 8L), *(int*)((long)list + 12L) });
	}

	[Fact]
	public void ObjectManagerAndSaving() {
		var manager = (CObjectManager*)Engine.New(492U);
		Module.StringConstructor((std.c*)((long)manager + 464L), Engine.Text("old"));
		Module.ObjectManagerSetLevelName(manager, Engine.String("Coastal Highway Circuit"));
		Assert.Equal("Coastal Highway Circuit", Engine.Read(Module.StringCStr((std.c*)((long)manager + 464L))));
		var parameters = (long)Engine.New(56U);
		// The block is filled with 0xAB so that every field the constructor zeroes shows up. Those
		// fields are an int at 0, a byte at 4 and twelve floats from 8 to 52.
		for (int i = 0; i < 56; i++)
		{
			*(byte*)(parameters + i) = 0xAB;
		}
		Module.LevelParamsConstructor((CObjectManager.SLevelParams*)parameters);
		Assert.Equal(0, *(int*)parameters);
		Assert.Equal(0, *(byte*)(parameters + 4L));
		for (int i = 8; i < 56; i += 4)
		{
			Assert.Equal(0.0f, *(float*)(parameters + i));
		}
		// Clone gives null.
		Assert.Equal(0L, (long)Module.ObjectManagerClone(manager));

		var stream = (long)Engine.New(60U);
		*(long*)stream = 0x1234;
		Engine.Trace();
		Module.ObjectManagerWrite(manager, (std.l*)stream);
		Module.MemoryBufferSave((MEMORY.bh*)manager, (std.l*)stream);
		Module.MemoryBlockSave((MEMORY.dg*)manager, (std.l*)stream);
		// Writing and saving record no engine call and leave the stream's first 8 bytes alone.
		Assert.Equal("", Engine.Trace());
		Assert.Equal(0x1234L, *(long*)stream);
		Module.ObjectManagerDump(manager, 2);
		Module.ObjectManagerRender(manager);
		Assert.Equal($"BaseObjectDump {(long)manager} 2\nBaseObjectRender {(long)manager}\n", Engine.Trace());
	}

	[Fact]
	public void Levels() {
		var level = (MANAGER.CGameLevel*)Engine.New(176U);
		Module.GameLevelCreateLoader(level);
		int loader = *(int*)((long)level + 68L);
		Assert.NotEqual(0, loader);
		// The loader's first int is the address of the level it belongs to.
		Assert.Equal((int)level, *(int*)(long)loader);

		Engine.Trace();
		Module.GameLevelDump(level, 1);
		Module.RaceLevelDump((MANAGER.CRaceLevel*)level, 3);
		Assert.Equal($"BaseObjectDump {(long)level} 1\nBaseObjectDump {(long)level} 3\n", Engine.Trace());
		Assert.True(Module.RaceLevelParseLine((MANAGER.CRaceLevel*)level, Engine.String("laps 3")));
		// The empty line makes ParseLine return false. Both lines are passed on to
		// BaseObjectParseLine as they are.
		Assert.False(Module.RaceLevelParseLine((MANAGER.CRaceLevel*)level, Engine.String("")));
		Assert.Equal($"BaseObjectParseLine {(long)level} laps 3\nBaseObjectParseLine {(long)level} \n", Engine.Trace());

		var menu = (long)Engine.New(212U);
		*(int*)(menu + 208L) = 7;
		// Starting a menu level clears the int at +208 and creates a loader at +68 that points
		// back at the menu.
		Module.MenuLevelStart((MANAGER.CMenuLevel*)menu);
		Assert.Equal(0, *(int*)(menu + 208L));
		Assert.Equal((int)menu, *(int*)(long)*(int*)(menu + 68L));
	}

	[Fact]
	public void HudObjectDrawsAtItsPlaceScaleAndAngle() {
		var hud = (long)Engine.New(108U);
		*(float*)(hud + 64L) = 10.0f;
		*(float*)(hud + 68L) = 20.0f;
		*(float*)(hud + 88L) = 3.14159265f;
		*(float*)(hud + 100L) = 2.0f;
		*(float*)(hud + 104L) = 0.5f;
		Engine.Trace();
		Module.HudObjectRender((CHUDObject*)hud);
		// The angle at +88 is in radians and goes out in degrees about the z axis, so 3.14159265
		// gives 180. The calls come in the order push, translate, scale, rotate, render, pop.
		Assert.Equal($"glPushMatrix\nglTranslatef 10 20 0\nglScalef 2 0.5 1\nglRotatef 180 0 0 1\nBaseObjectRender {hud}\nglPopMatrix\n", Engine.Trace());
		*(float*)(hud + 88L) = 0.0f;
		*(float*)(hud + 100L) = 1.0f;
		*(float*)(hud + 104L) = 1.0f;
		Module.HudObjectRender((CHUDObject*)hud);
		// With scale 1, 1 and angle 0, the scale and rotate calls are left out.
		Assert.Equal($"glPushMatrix\nglTranslatef 10 20 0\nBaseObjectRender {hud}\nglPopMatrix\n", Engine.Trace());
	}

	[Fact]
	public void WorldObjects() {
		var world = (long)Engine.New(152U);
		*(int*)(world + 60L) = 3;
		// The type id at +60 decides the result: 3 gives 2 and 5 gives 0.
		Assert.Equal(2, Module.IsWorldObject((CBaseObject*)world));
		*(int*)(world + 60L) = 5;
		Assert.Equal(0, Module.IsWorldObject((CBaseObject*)world));

		long physics = Engine.New(64U);
		*(int*)(world + 148L) = (int)physics;
		Engine.Trace();
		Module.WorldObjectDeletePhysics((CWorldObject*)world);
		// The physics object at +148 is destroyed, then deleted, and the field is zeroed, so a
		// second call records nothing.
		Assert.Equal($"PhysicsObjectDestructor {physics}\ndelete {physics}\n", Engine.Trace());
		Assert.Equal(0, *(int*)(world + 148L));
		Module.WorldObjectDeletePhysics((CWorldObject*)world);
		Assert.Equal("", Engine.Trace());

		Module.WorldObjectSetModel((CWorldObject*)world, Engine.String("kart body"));
		int model = *(int*)(world + 144L);
		Assert.NotEqual(0, model);
		// Setting the same name again keeps the same handle, but each call looks the name up anew,
		// as the three lookups in the trace show.
		Module.WorldObjectSetModel((CWorldObject*)world, Engine.String("kart body"));
		Assert.Equal(model, *(int*)(world + 144L));
		Module.WorldObjectSetModel((CWorldObject*)world, Engine.String("kart wheel"));
		Assert.NotEqual(model, *(int*)(world + 144L));
		Assert.Equal("BaseObjectFromName 0 kart body\nBaseObjectFromName 0 kart body\nBaseObjectFromName 0 kart wheel\n", Engine.Trace());
	}
}
