/*
 * Declares native entry points in the library named engine and implements managed helpers that
 * work directly on the raw memory of native objects through fixed byte offsets. The helpers share
 * one string layout: a capacity at offset 24, a length at 20, and either an inline buffer or a
 * heap pointer at 4. Object teardown follows one pattern: bit 2 of the flags selects an array
 * whose element count sits in the four bytes before the first element, and bit 1 asks for the
 * memory to be released. The file also holds default stream buffer and character conversion hooks,
 * vector arithmetic, and a HUD render step built on OpenGL matrix calls. Embedded pointers are
 * read and written as 32-bit ints throughout.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module {
			/// <summary>
			/// Every import here binds to the native library named engine, and
			/// SuppressUnmanagedCodeSecurity skips the per-call security stack walk on runtimes
			/// that still perform one.
			/// </summary>
			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe int memcmp(void* p0, void* p1, uint p2);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe uint strlen(sbyte* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void* memchr(void* p0, int p1, uint p2);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void* memmove(void* p0, void* p1, uint p2);

			/// <summary>
			/// Returns the ctype table by value; CtypeToLower and CtypeToUpper read such a table
			/// stored at offset 8 of their facet.
			/// </summary>
			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static _Ctypevec _Getctype();

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void LockitDestructor(std._Lockit* p0);

			/// <summary>
			/// Paired with LockitDestructor above; both work on caller-supplied storage passed as
			/// p0.
			/// </summary>
			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe std._Lockit* LockitConstructor(std._Lockit* p0, int p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void delete(void* p0);

			/// <summary>
			/// ReleaseMemory and delete are separate entry points, and the destructors below call
			/// one or the other depending on type and on scalar or array form.
			/// </summary>
			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void ReleaseMemory(void* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void free(void* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void IosBaseDestructor(std.ios_base* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe CBaseObject* BaseObjectFromName(CBaseObject* p0, std.c* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void* NewArray(uint p0);

			/// <summary>
			/// Named with a verbatim identifier because new is a C# keyword; GameLevelCreateLoader
			/// requests its 8-byte loader block through it.
			/// </summary>
			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void* @new(uint p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe CBaseObject* BaseObjectConstructor(CBaseObject* p0, CBaseObject* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void BaseObjectDestructor(CBaseObject* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe int DefWindowProcA(HWND__* p0, uint p1, uint p2, int p3);

			/// <summary>
			/// MarshalAs I1 makes the runtime read a one-byte C++ bool as the return value instead
			/// of the default four-byte Win32 BOOL; every bool-returning import below uses the same
			/// attribute.
			/// </summary>
			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			[return: MarshalAs (UnmanagedType.I1)]
			public extern static unsafe bool ConsoleProcessMouse(CONSOLE.CConsole* p0, int p1, int p2);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			[return: MarshalAs (UnmanagedType.I1)]
			public extern static unsafe bool ConsoleProcessMessage(CONSOLE.CConsole* p0, uint p1, int p2, int p3);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			[return: MarshalAs (UnmanagedType.I1)]
			public extern static unsafe bool ConsoleProcessKeyDown(CONSOLE.CConsole* p0, byte p1, int p2, int p3);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			[return: MarshalAs (UnmanagedType.I1)]
			public extern static unsafe bool ConsoleProcessKeyUp(CONSOLE.CConsole* p0, byte p1, int p2, int p3);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static void PostQuitMessage(int p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void ConsoleResize(CONSOLE.CConsole* p0, int p1, int p2);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void GraphicsResize(GRAPHICS.CGraphicsEngine* p0, int p1, int p2);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void BaseObjectRender(CBaseObject* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void IosBaseClear(std.ios_base* p0, int p1, bool p2);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void MutexLock(std._Mutex* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void MutexUnlock(std._Mutex* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void LocinfoDestructor(std._Locinfo* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe std._Locinfo* LocinfoConstructor(std._Locinfo* p0, sbyte* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe int _Tolower(int p0, _Ctypevec* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe int _Toupper(int p0, _Ctypevec* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void MutexDestructor(std._Mutex* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void StringThrowOutOfRange(std._String_base* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void FacetRegister(std.locale.facet* p0);

			/// <summary>
			/// The __Cxx group from here to __CxxExceptionFilter passes raw exception objects and
			/// throw descriptors as untyped pointers.
			/// </summary>
			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe bad_cast* BadCastConstructor(bad_cast* p0, sbyte* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe std.locale.facet* LocaleGetFacet(std.locale* p0, uint p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static int __CxxQueryExceptionSize();

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe int __CxxDetectRethrow(void* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe std.locale* LocaleConstructor(std.locale* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe std._Mutex* MutexConstructor(std._Mutex* p0);

			/// <summary>
			/// Standard C signature: stream, buffer, mode and size. FilebufSetbuf treats a return
			/// of 0 as success.
			/// </summary>
			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe int setvbuf(_iobuf* p0, sbyte* p1, int p2, uint p3);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe int fflush(_iobuf* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe int ungetc(int p0, _iobuf* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			[return: MarshalAs (UnmanagedType.I1)]
			public extern static bool UncaughtException();

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void StringThrowLengthError(std._String_base* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void IosBaseAddStandard(std.ios_base* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void IosBaseInit(std.ios_base* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void ExceptionDestructor(exception* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe BEHAVIOR.CBehavior* BehaviorCopyConstructor(BEHAVIOR.CBehavior* p0, BEHAVIOR.CBehavior* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void PaintBehaviorDestructor(BEHAVIOR.CPaintBehavior* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void BaseObjectDump(CBaseObject* p0, int p1);

			/// <summary>
			/// Returns a stream handle that the filebuf helpers store as a 32-bit int at offset 88
			/// of the filebuf.
			/// </summary>
			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe _iobuf* OpenFile(sbyte* p0, int p1, int p2);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe int fgetc(_iobuf* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe uint fwrite(void* p0, uint p1, uint p2, _iobuf* p3);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe exception* ExceptionConstructor(exception* p0, exception* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe exception* ExceptionConstructor(exception* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe int fputc(int p0, _iobuf* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe int fgetpos(_iobuf* p0, long* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe int fseek(_iobuf* p0, int p1, int p2);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe int fsetpos(_iobuf* p0, long* p1);

			/// <summary>
			/// FilebufClose counts a close as successful only when this returns 0.
			/// </summary>
			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe int fclose(_iobuf* p0);

			/// <summary>
			/// Overloaded by argument type; the MATH.m overload appears further down, and
			/// StreamRead takes the matching input form.
			/// </summary>
			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe std.l* StreamWrite(std.l* p0, MATH.n* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe CBaseObject* BaseObjectGetChild(CBaseObject* p0, std.c* p1, int p2);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void BaseObjectAddChild(CBaseObject* p0, CBaseObject* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void SoundEngineUpdate(SOUND.CSoundEngine* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void PhysicsEngineUpdate(PHYSICS.CPhysicsEngine* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void VectorInitialize(MATH.n* p0, uint p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static void SeedRandom(uint p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static void InitializeGlobals();

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void IdManagerUpdate(ID.CIDManager* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void NetworkUpdate(NETWORK.CNetwork* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			[return: MarshalAs (UnmanagedType.I1)]
			public extern static unsafe bool NetworkIsConnected(NETWORK.CNetwork* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			[return: MarshalAs (UnmanagedType.I1)]
			public extern static unsafe bool NetworkIsHost(NETWORK.CNetwork* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			[return: MarshalAs (UnmanagedType.I1)]
			public extern static unsafe bool BaseObjectParseLine(CBaseObject* p0, std.c* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			[return: MarshalAs (UnmanagedType.I1)]
			public extern static unsafe bool BaseObjectContains(CBaseObject* p0, CBaseObject* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe SOUND.CSFX* SfxConstructor(SOUND.CSFX* p0, std.l* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe GRAPHICS.COMiniMapSurface* MiniMapSurfaceConstructor(GRAPHICS.COMiniMapSurface* p0, std.l* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe AI.CRacingLine* RacingLineConstructor(AI.CRacingLine* p0, std.l* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe GRAPHICS.CFlyingCamera* FlyingCameraConstructor(GRAPHICS.CFlyingCamera* p0, std.l* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe GRAPHICS.CFreeCamera* FreeCameraConstructor(GRAPHICS.CFreeCamera* p0, std.l* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe GRAPHICS.CRaceCamera* RaceCameraConstructor(GRAPHICS.CRaceCamera* p0, std.l* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe GRAPHICS.CSpinningCamera* SpinningCameraConstructor(GRAPHICS.CSpinningCamera* p0, std.l* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe GRAPHICS.COrbitalCamera* OrbitalCameraConstructor(GRAPHICS.COrbitalCamera* p0, std.l* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe GRAPHICS.CTrackingCamera* TrackingCameraConstructor(GRAPHICS.CTrackingCamera* p0, std.l* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe GRAPHICS.CCamera* CameraConstructor(GRAPHICS.CCamera* p0, std.l* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe GRAPHICS.CHUD* HudConstructor(GRAPHICS.CHUD* p0, std.l* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe GRAPHICS.CGameWorld* GameWorldConstructor(GRAPHICS.CGameWorld* p0, std.l* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe GRAPHICS.CRShaderProgram* ShaderProgramConstructor(GRAPHICS.CRShaderProgram* p0, std.l* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe GRAPHICS.COParticleSystem* ParticleSystemConstructor(GRAPHICS.COParticleSystem* p0, std.l* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe GRAPHICS.COModel* ModelObjectConstructor(GRAPHICS.COModel* p0, std.l* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe GRAPHICS.CRModel* ModelResourceConstructor(GRAPHICS.CRModel* p0, std.l* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe GRAPHICS.CSkybox* SkyboxConstructor(GRAPHICS.CSkybox* p0, std.l* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe GRAPHICS.COHeightMap* HeightMapConstructor(GRAPHICS.COHeightMap* p0, std.l* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe GRAPHICS.COSurface* SurfaceConstructor(GRAPHICS.COSurface* p0, std.l* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe GRAPHICS.COSphere* SphereConstructor(GRAPHICS.COSphere* p0, std.l* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe GRAPHICS.CRBillboard* BillboardConstructor(GRAPHICS.CRBillboard* p0, std.l* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe GRAPHICS.COBase* ObjectBaseConstructor(GRAPHICS.COBase* p0, std.l* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe GRAPHICS.COText* TextConstructor(GRAPHICS.COText* p0, std.l* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe GRAPHICS.CRFont* FontConstructor(GRAPHICS.CRFont* p0, std.l* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe GRAPHICS.CRQuadric* QuadricConstructor(GRAPHICS.CRQuadric* p0, std.l* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe GRAPHICS.CRColoredSkin* ColoredSkinConstructor(GRAPHICS.CRColoredSkin* p0, std.l* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe GRAPHICS.CRTexture* TextureConstructor(GRAPHICS.CRTexture* p0, std.l* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe CGameObject* GameObjectConstructor(CGameObject* p0, std.l* p1);

			/// <summary>
			/// Allocation and construction are separate entry points: one returns raw storage of
			/// the requested size and the matching constructor receives that storage as p0.
			/// </summary>
			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void* AllocateGameObject(uint p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe CBaseObject* BaseObjectConstructor(CBaseObject* p0, std.l* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void* AllocateBaseObject(uint p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			[return: MarshalAs (UnmanagedType.I1)]
			public extern static unsafe bool BaseObjectIsAncestorOf(CBaseObject* p0, CBaseObject* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe TIMER.CGameTimer* GameTimerConstructor(TIMER.CGameTimer* p0, std.c* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void* AllocateConsole(uint p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe CONSOLE.CConsole* ConsoleConstructor(CONSOLE.CConsole* p0, int p1, int p2);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe SOUND.CSoundEngine* SoundEngineConstructor(SOUND.CSoundEngine* p0, std.c* p1, std.c* p2);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe PHYSICS.CPhysicsEngine* PhysicsEngineConstructor(PHYSICS.CPhysicsEngine* p0);

			/// <summary>
			/// Takes the network object, a string and three scalar arguments, two of them 16-bit
			/// unsigned values.
			/// </summary>
			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe NETWORK.CNetwork* NetworkCreate(NETWORK.CNetwork* p0, std.c* p1, int p2, ushort p3, ushort p4);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe INPUT.CInputEngine* InputEngineConstructor(INPUT.CInputEngine* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void BaseObjectUpdate(CBaseObject* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void BaseObjectClear(CBaseObject* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe int DispatchMessageA(tagMSG* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe int TranslateMessage(tagMSG* p0);

			/// <summary>
			/// The Win32 message calls are declared against the engine library rather than user32,
			/// so they resolve through whatever engine exports under these names.
			/// </summary>
			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe int PeekMessageA(tagMSG* p0, HWND__* p1, uint p2, uint p3, uint p4);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static _Cvtvec _Getcvt();

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void NetworkSetHost(NETWORK.CNetwork* p0, bool p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe uint NetworkGetId(NETWORK.CNetwork* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe BEHAVIOR.CBehavior* CreateBehavior(std.c* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void FontPrint(GRAPHICS.CRFont* p0, std.c* p1, int p2, int p3);

			/// <summary>
			/// The gl functions from here on go through engine as well; HudObjectRender uses push,
			/// translate, scale, rotate and pop.
			/// </summary>
			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static void glBindTexture(uint p0, uint p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static void glDisable(uint p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static void glColor4f(float p0, float p1, float p2, float p3);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static void glTranslatef(float p0, float p1, float p2);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static void glLoadIdentity();

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void GraphicsUseShader(GRAPHICS.CGraphicsEngine* p0, GRAPHICS.CRShaderProgram* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void GraphicsResetShader(GRAPHICS.CGraphicsEngine* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void BaseObjectWrite(CBaseObject* p0, std.l* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void PhysicsEngineSetLevel(PHYSICS.CPhysicsEngine* p0, MANAGER.CRaceLevel* p1);

			/// <summary>
			/// The strto family uses the standard C shape: input text, an optional out pointer that
			/// receives the end of the parsed part, and a numeric base.
			/// </summary>
			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe uint strtoul(sbyte* p0, sbyte** p1, int p2);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe int* _errno();

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe lconv* localeconv();

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe int strtol(sbyte* p0, sbyte** p1, int p2);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe long _strtoi64(sbyte* p0, sbyte** p1, int p2);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe ulong _strtoui64(sbyte* p0, sbyte** p1, int p2);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe float _Stof(sbyte* p0, sbyte** p1, int p2);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe double _Stod(sbyte* p0, sbyte** p1, int p2);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe double _Stold(sbyte* p0, sbyte** p1, int p2);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void StrstreamDestructor(std.strstream* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static void glPopMatrix();

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static void glRotatef(float p0, float p1, float p2, float p3);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static void glScalef(float p0, float p1, float p2);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static void glPushMatrix();

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void BaseObjectRemoveChild(CBaseObject* p0, CBaseObject* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void StrstreambufInit(std.strstreambuf* p0, int p1, sbyte* p2, sbyte* p3, int p4);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void StrstreambufDestructor(std.strstreambuf* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe std.j* StreamRead(std.j* p0, MATH.m* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe uint strcspn(sbyte* p0, sbyte* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe CBaseObject* BaseObjectFindChild(CBaseObject* p0, std.c* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe std.l* StreamWrite(std.l* p0, MATH.m* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static void GlobalReset();

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void MatrixSet(MATH.SMatrix16* p0, MATH.o* p1, MATH.o* p2, MATH.o* p3, MATH.o* p4);

			/// <summary>
			/// Multiplies into p0 and returns p0, so calls can be chained.
			/// </summary>
			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe MATH.SMatrix16* MatrixMultiplyAssign(MATH.SMatrix16* p0, MATH.SMatrix16* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void PhysicsObjectDestructor(PHYSICS.CPhysicsObject* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void glMultMatrixf(float* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			[return: MarshalAs (UnmanagedType.I1)]
			public extern static unsafe bool GameWorldIsInView(GRAPHICS.CGameWorld* p0, MATH.n* p1, float p2);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe PHYSICS.CRigidBody* RigidBodyConstructor(PHYSICS.CRigidBody* p0, std.c* p1, std.c* p2, CGameObject* p3);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe PHYSICS.CPhysicsObject* PhysicsObjectConstructor(PHYSICS.CPhysicsObject* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			[return: MarshalAs (UnmanagedType.I1)]
			public extern static unsafe bool MatrixEquals(MATH.SMatrix16* p0, MATH.SMatrix16* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void GameObjectUpdate(CGameObject* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void PhysicsObjectUpdate(PHYSICS.CPhysicsObject* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void GameObjectRender(CGameObject* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe CGameObject* GameObjectConstructor(CGameObject* p0, std.c* p1, MATH.n p2);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void BaseObjectSetState(CBaseObject* p0, int p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void GameObjectSetState(CGameObject* p0, int p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void PhysicsObjectAttach(PHYSICS.CPhysicsObject* p0, CGameObject* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe PHYSICS.CPhysicsObject* PhysicsObjectConstructor(PHYSICS.CPhysicsObject* p0, PHYSICS.CPhysicsObject* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe CGameObject* GameObjectConstructor(CGameObject* p0, CGameObject* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			[return: MarshalAs (UnmanagedType.I1)]
			public extern static unsafe bool GameObjectParseLine(CGameObject* p0, std.c* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void RigidBodyDestructor(PHYSICS.CRigidBody* p0);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static unsafe void GameObjectWrite(CGameObject* p0, std.l* p1);

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static void GlobalShutdown();

			[DllImport ("engine")]
			[SuppressUnmanagedCodeSecurity]
			public extern static uint _WinMainCRTStartup();

			/// <summary>
			/// The message string object starts 12 bytes into the exception. When its capacity
			/// field at 24 is 16 or more, the text lives on the heap and offset 4 holds that
			/// pointer; otherwise the characters sit inline at offset 4. For a capacity of 15 the
			/// returned pointer is message + 4.
			/// </summary>
			public unsafe static sbyte* LogicErrorWhat(std.logic_error* self) {
				var message = (std.logic_error*)((long)self + 12);
				long text;
				if (16U <= (uint)(*(int*)((long)message + 24)))
				{
					text = (long)(*(int*)((long)message + 4));
				}
				else
				{
					text = (long)message + 4;
				}
				return (sbyte*)text;
			}

			/// <summary>
			/// Reports that no conversion is needed, which matches CodecvtIn, CodecvtOut and
			/// CodecvtUnshift returning the standard noconv result 3 without copying.
			/// </summary>
			[return: MarshalAs (UnmanagedType.I1)]
			public unsafe static bool CodecvtAlwaysNoconv(std.codecvt_base* self) {
				return true;
			}

			/// <summary>
			/// One external byte at most per character, in line with the identity conversion.
			/// </summary>
			public unsafe static int CodecvtMaxLength(std.codecvt_base* self) {
				return 1;
			}

			/// <summary>
			/// A positive encoding value in the standard codecvt sense means a fixed number of
			/// bytes per character, here one.
			/// </summary>
			public unsafe static int CodecvtEncoding(std.codecvt_base* self) {
				return 1;
			}

			/// <summary>
			/// The flag at offset 20 decides who owns the table at 16: a positive value frees it
			/// with free, a negative value with ReleaseMemory, and zero leaves it alone.
			/// </summary>
			public unsafe static void CtypeTidy(std.g* self) {
				int deleteFlag = *(int*)((long)self + 20);
				if (0 < deleteFlag)
				{
					free((void*)(*(int*)((long)self + 16)));
					return;
				}
				if (deleteFlag < 0)
				{
					ReleaseMemory((void*)(*(int*)((long)self + 16)));
				}
			}

			/// <summary>
			/// The character goes through byte before widening to int, so values above 127 arrive
			/// as 128 to 255; sbyte -60 becomes 196 rather than -60.
			/// </summary>
			public unsafe static sbyte CtypeToLower(std.g* self, sbyte _Ch) {
				return (sbyte)_Tolower((byte)_Ch, (_Ctypevec*)((long)self + 8));
			}

			/// <summary>
			/// Converts the range in place and returns the end pointer, which equals _Last after
			/// the loop; an empty range returns _First untouched.
			/// </summary>
			public unsafe static sbyte* CtypeToLower(std.g* self, sbyte* _First, sbyte* _Last) {
				if (_First != _Last)
				{
					// The table address is taken once before the loop, since it does not change
					// per character.
					var ctype = (_Ctypevec*)((long)self + 8);
					do
					{
						*_First = (sbyte)_Tolower((byte)(*_First), ctype);
						_First++;
					}
					while (_First != _Last);
				}
				return _First;
			}

			public unsafe static sbyte CtypeToUpper(std.g* self, sbyte _Ch) {
				return (sbyte)_Toupper((byte)_Ch, (_Ctypevec*)((long)self + 8));
			}

			/// <summary>
			/// Same in-place walk as the range CtypeToLower, using the uppercase mapping.
			/// </summary>
			public unsafe static sbyte* CtypeToUpper(std.g* self, sbyte* _First, sbyte* _Last) {
				if (_First != _Last)
				{
					var ctype = (_Ctypevec*)((long)self + 8);
					do
					{
						*_First = (sbyte)_Toupper((byte)(*_First), ctype);
						_First++;
					}
					while (_First != _Last);
				}
				return _First;
			}

			/// <summary>
			/// Widen and narrow are identities for this char facet, and CtypeNarrow ignores its
			/// default character.
			/// </summary>
			public unsafe static sbyte CtypeWiden(std.g* self, sbyte _Byte) {
				return _Byte;
			}

			public unsafe static sbyte CtypeNarrow(std.g* self, sbyte _Ch, sbyte _Dummy) {
				return _Ch;
			}

			/// <summary>
			/// Bit 2 selects the array form: the count is the int just before self, elements are 40
			/// bytes, and they are destroyed from last to first. Bit 1 releases the storage,
			/// through ReleaseMemory on the whole block for arrays and through delete for a single
			/// object.
			/// </summary>
			public unsafe static void* IosBaseDeletingDestructor(std.ios_base* self, uint flags) {
				if ((flags & 2U) != 0U)
				{
					var block = (std.ios_base*)((long)self - 4L);
					int count = *(int*)((long)block);
					// Starts one element past the end; with count 3 and self at P this is P + 120,
					// and the loop destroys P + 80, P + 40 and P.
					var element = (long)count * 40L + (long)self;
					int last = count - 1;
					// A count of 0 gives last = -1, so no element destructor runs but the block
					// can still be released.
					if (0 <= last)
					{
						var remaining = (uint)(last + 1);
						do
						{
							element -= 40L;
							IosBaseDestructor((std.ios_base*)element);
							remaining--;
						}
						while (0U < remaining);
					}
					if ((flags & 1U) != 0U)
					{
						ReleaseMemory(block);
					}
					// In the array form the caller receives the block start, four bytes before
					// self, because that is what was allocated.
					return block;
				}
				IosBaseDestructor(self);
				if ((flags & 1U) != 0U)
				{
					delete(self);
				}
				return self;
			}

			/// <summary>
			/// Each 236-byte element releases the sphere list at offset 64 before its base object
			/// part, so the derived member is torn down first. Both paths release through
			/// ReleaseMemory.
			/// </summary>
			public unsafe static void* RigidBodyTemplateDeletingDestructor(PHYSICS.CRigidBodyTemplate* self, uint flags) {
				if ((flags & 2U) != 0U)
				{
					int count = *(int*)((long)self - 4L);
					var element = (long)count * 236L + (long)self;
					int last = count - 1;
					if (0 <= last)
					{
						var remaining = (uint)(last + 1);
						do
						{
							element -= 236L;
							SphereListTidy((std.an*)(element + 64L));
							BaseObjectDestructor((CBaseObject*)element);
							remaining--;
						}
						while (0U < remaining);
					}
					if ((flags & 1U) != 0U)
					{
						ReleaseMemory((PHYSICS.CRigidBodyTemplate*)((long)self - 4L));
					}
					return (PHYSICS.CRigidBodyTemplate*)((long)self - 4L);
				}
				SphereListTidy((std.an*)((long)self + 64L));
				BaseObjectDestructor((CBaseObject*)self);
				if ((flags & 1U) != 0U)
				{
					ReleaseMemory(self);
				}
				return self;
			}

			/// <summary>
			/// Each 92-byte element destroys its string member at offset 64 and then the base
			/// object part; the header, count and reverse order follow the same scheme as
			/// IosBaseDeletingDestructor.
			/// </summary>
			public unsafe static void* SfxDeletingDestructor(SOUND.CSFX* self, uint flags) {
				if ((flags & 2U) != 0U)
				{
					int count = *(int*)((long)self - 4L);
					var element = (long)count * 92L + (long)self;
					int last = count - 1;
					if (0 <= last)
					{
						var remaining = (uint)(last + 1);
						do
						{
							element -= 92L;
							StringDestructor((std.c*)(element + 64L));
							BaseObjectDestructor((CBaseObject*)element);
							remaining--;
						}
						while (0U < remaining);
					}
					if ((flags & 1U) != 0U)
					{
						ReleaseMemory((SOUND.CSFX*)((long)self - 4L));
					}
					return (SOUND.CSFX*)((long)self - 4L);
				}
				StringDestructor((std.c*)((long)self + 64L));
				BaseObjectDestructor((CBaseObject*)self);
				if ((flags & 1U) != 0U)
				{
					ReleaseMemory(self);
				}
				return self;
			}

			/// <summary>
			/// Returns null for every input, so callers receive no copy of the manager.
			/// </summary>
			public unsafe static CObjectManager* ObjectManagerClone(CObjectManager* self) {
				return null;
			}

			/// <summary>
			/// The level name is held in the string object at offset 464 of the manager.
			/// </summary>
			public unsafe static void ObjectManagerSetLevelName(CObjectManager* self, std.c* levelName) {
				rb((std.c*)((long)self + 464L), levelName, 0U, uint.MaxValue);
			}

			/// <summary>
			/// Clears an int at 0, a byte at 4 and twelve floats from offset 8 through 52, so the
			/// structure spans at least 56 bytes; bytes 5 to 7 are not written.
			/// </summary>
			public unsafe static CObjectManager.SLevelParams* LevelParamsConstructor(CObjectManager.SLevelParams* self) {
				*(int*)self = 0;
				*(sbyte*)((long)self + 4L) = 0;
				*(float*)((long)self + 8L) = 0.0f;
				*(float*)((long)self + 12L) = 0.0f;
				*(float*)((long)self + 16L) = 0.0f;
				*(float*)((long)self + 20L) = 0.0f;
				*(float*)((long)self + 24L) = 0.0f;
				*(float*)((long)self + 28L) = 0.0f;
				*(float*)((long)self + 32L) = 0.0f;
				*(float*)((long)self + 36L) = 0.0f;
				*(float*)((long)self + 40L) = 0.0f;
				*(float*)((long)self + 44L) = 0.0f;
				*(float*)((long)self + 48L) = 0.0f;
				*(float*)((long)self + 52L) = 0.0f;
				return self;
			}

			public unsafe static void ObjectManagerWrite(CObjectManager* self, std.l* stream) {
			}

			/// <summary>
			/// Dumping and rendering defer entirely to the base object.
			/// </summary>
			public unsafe static void ObjectManagerDump(CObjectManager* self, int level_) {
				BaseObjectDump((CBaseObject*)self, level_);
			}

			/// <summary>
			/// Uses 64-byte elements; the scalar path frees through delete, the array path through
			/// ReleaseMemory.
			/// </summary>
			public unsafe static void* PaintBehaviorDeletingDestructor(BEHAVIOR.CPaintBehavior* self, uint flags) {
				if ((flags & 2U) != 0U)
				{
					var block = (BEHAVIOR.CPaintBehavior*)((long)self - 4L);
					int count = *(int*)block;
					var element = (long)count * 64L + (long)self;
					int last = count - 1;
					if (0 <= last)
					{
						var remaining = (uint)(last + 1);
						do
						{
							element -= 64L;
							PaintBehaviorDestructor((BEHAVIOR.CPaintBehavior*)element);
							remaining--;
						}
						while (0U < remaining);
					}
					if ((flags & 1U) != 0U)
					{
						ReleaseMemory(block);
					}
					return block;
				}
				PaintBehaviorDestructor(self);
				if ((flags & 1U) != 0U)
				{
					delete(self);
				}
				return self;
			}

			public unsafe static void ObjectManagerRender(CObjectManager* self) {
				BaseObjectRender((CBaseObject*)self);
			}

			/// <summary>
			/// An empty string has capacity 15, length 0 and a zero byte at the start of the inline
			/// buffer. Every routine in this file that reads the text tests capacity 16 or more to
			/// decide between the inline bytes and a heap pointer.
			/// </summary>
			public unsafe static std.c* StringConstructor(std.c* self) {
				*(int*)((long)self + 24L) = 15;
				*(int*)((long)self + 20L) = 0;
				*(sbyte*)((long)self + 4L) = 0;
				return self;
			}

			/// <summary>
			/// Self is set to a valid empty string before rb receives it, and the offset 0 with
			/// count uint.MaxValue covers the source from its start.
			/// </summary>
			public unsafe static std.c* StringConstructor(std.c* self, std.c* _Right) {
				*(int*)((long)self + 24L) = 15;
				*(int*)((long)self + 20L) = 0;
				*(sbyte*)((long)self + 4L) = 0;
				rb(self, _Right, 0U, uint.MaxValue);
				return self;
			}

			public unsafe static std.c* StringConstructor(std.c* self, sbyte* _Ptr) {
				*(int*)((long)self + 24L) = 15;
				*(int*)((long)self + 20L) = 0;
				*(sbyte*)((long)self + 4L) = 0;
				// The length excludes the terminating zero byte.
				uint length = strlen(_Ptr);
				rb(self, _Ptr, length);
				return self;
			}

			/// <summary>
			/// Frees the heap buffer only when capacity is 16 or more, then resets to the empty
			/// inline state. A second call therefore sees capacity 15 and deletes nothing.
			/// </summary>
			public unsafe static void StringDestructor(std.c* self) {
				if (16U <= (uint)(*(int*)((long)self + 24L)))
				{
					delete((void*)(*(int*)((long)self + 4L)));
				}
				*(int*)((long)self + 24L) = 15;
				*(int*)((long)self + 20L) = 0;
				*(sbyte*)((long)self + 4L) = 0;
			}

			/// <summary>
			/// The result is prepared as an empty string and then filled from self starting at _Off
			/// for _Count characters; it is returned so calls can be nested.
			/// </summary>
			public unsafe static std.c* Substring(std.c* self, std.c* result, uint _Off, uint _Count) {
				*(int*)((long)result + 24L) = 15;
				*(int*)((long)result + 20L) = 0;
				*(sbyte*)((long)result + 4L) = 0;
				rb(result, self, _Off, _Count);
				return result;
			}

			/// <summary>
			/// Compares the whole string, from offset 0 over its full length, against the C string.
			/// </summary>
			public unsafe static int StringCompare(std.c* self, sbyte* _Ptr) {
				uint length = strlen(_Ptr);
				uint _N0 = (uint)(*(int*)((long)self + 20L));
				return StringCompare(self, 0U, _N0, _Ptr, length);
			}

			/// <summary>
			/// A zero state changes nothing. Otherwise the new bits are ORed into the current state
			/// at offset 8, and bit value 4 is added when no stream buffer is set at 40. Example:
			/// current 0, _State 1 and a null buffer give 5.
			/// </summary>
			public unsafe static void IosSetState(std.ak* self, int _State, [MarshalAs (UnmanagedType.I1)] bool _Except) {
				if (_State != 0)
				{
					int combined = *(int*)((long)self + 8L) | _State;
					int _State2;
					if (*(int*)((long)self + 40L) == 0)
					{
						_State2 = (combined | 4);
					}
					else
					{
						_State2 = combined;
					}
					IosBaseClear((std.ios_base*)self, _State2, _Except);
				}
			}

			/// <summary>
			/// A -1 from ri ends the call with -1; otherwise pp supplies the result.
			/// </summary>
			public unsafe static int StreambufUflow(std.al* self) {
				if (-1 == ri(self))
				{
					return -1;
				}
				return pp(self);
			}

			/// <summary>
			/// The default hooks from here on report failure or emptiness: pbackfail, overflow and
			/// underflow return -1 for end of file, showmanyc reports 0 available, and sync reports
			/// 0 for success.
			/// </summary>
			public unsafe static int StreambufPbackfail(std.al* self, int _Idx) {
				return -1;
			}

			public unsafe static int StreambufOverflow(std.al* self, int _Idx) {
				return -1;
			}

			public unsafe static int StreambufShowmanyc(std.al* self) {
				return 0;
			}

			public unsafe static int StreambufUnderflow(std.al* self) {
				return -1;
			}

			/// <summary>
			/// Writes a failure position into _Ret and ignores every seek argument; _BADOFF goes at
			/// offset 0, _Fpz at 8 and ho at 16.
			/// </summary>
			public unsafe static std.aj* StreambufSeekoff(std.al* self, std.aj* _Ret, int _Where, int _Off, int _Which) {
				*(int*)((long)_Ret) = _BADOFF;
				*(long*)((long)_Ret + 8L) = _Fpz;
				*(int*)((long)_Ret + 16L) = ho;
				return _Ret;
			}

			public unsafe static std.aj* StreambufSeekpos(std.al* self, std.aj* _Ret, std.aj _Pos, int _Which) {
				*(int*)((long)_Ret) = _BADOFF;
				*(long*)((long)_Ret + 8L) = _Fpz;
				*(int*)((long)_Ret + 16L) = ho;
				return _Ret;
			}

			/// <summary>
			/// Keeps the current buffer and returns self, which callers treat as success.
			/// </summary>
			public unsafe static std.al* StreambufSetbuf(std.al* self, sbyte* _Str, int __unnamed001) {
				return self;
			}

			public unsafe static int StreambufSync(std.al* self) {
				return 0;
			}

			public unsafe static void StreambufImbue(std.al* self, std.locale* _Loc) {
			}

			/// <summary>
			/// Squares are summed in float and widened to double only for the root; the vector (3,
			/// 4, 0) gives 5.
			/// </summary>
			public unsafe static float VectorLength(MATH.n* self) {
				float z = *(float*)((long)self + 8L);
				float y = *(float*)((long)self + 4L);
				float x = *(float*)((long)self);
				return (float)Math.Sqrt((double)(x * x + y * y + z * z));
			}

			/// <summary>
			/// A zero-length vector is left unchanged, which avoids dividing by zero. For (0, 3, 4)
			/// the length is 5, the scale 0.2, and the result (0, 0.6, 0.8).
			/// </summary>
			public unsafe static void VectorNormalize(MATH.n* self) {
				float z = *(float*)((long)self + 8L);
				float y = *(float*)((long)self + 4L);
				float x = *(float*)((long)self);
				float length = (float)Math.Sqrt((double)(x * x + y * y + z * z));
				if (length != 0.0f)
				{
					float scale = 1.0f / length;
					*(float*)self = scale * (*(float*)self);
					*(float*)((long)self + 4L) = scale * (*(float*)((long)self + 4L));
					*(float*)((long)self + 8L) = scale * (*(float*)((long)self + 8L));
				}
			}

			/// <summary>
			/// Deletes the buffer pointer at offset 4 if present and zeroes the three words at 4, 8
			/// and 12; a second call finds 0 and deletes nothing.
			/// </summary>
			public unsafe static void SphereListTidy(std.an* self) {
				uint buffer = (uint)(*(int*)((long)self + 4L));
				if (buffer != 0U)
				{
					delete((void*)buffer);
				}
				*(int*)((long)self + 4L) = 0;
				*(int*)((long)self + 8L) = 0;
				*(int*)((long)self + 12L) = 0;
			}

			/// <summary>
			/// Without an open file at offset 88 the result is null. A null buffer with count 0
			/// requests mode 4, which is unbuffered in the Microsoft C runtime; anything else
			/// requests mode 0, full buffering.
			/// </summary>
			public unsafe static std.al* FilebufSetbuf(std.bj* self, sbyte* _Buffer, int _Count) {
				var file = (uint)(*(int*)((long)self + 88L));
				if (file != 0U)
				{
					int mode;
					if (_Buffer == null && _Count == 0)
					{
						mode = 4;
					}
					else
					{
						mode = 0;
					}
					// Success returns the filebuf as its base stream buffer, while a setvbuf
					// failure falls through to null.
					if (setvbuf((_iobuf*)file, _Buffer, mode, (uint)_Count) == 0)
					{
						return (std.al*)self;
					}
				}
				return null;
			}

			/// <summary>
			/// A new locale passes through sq and the result goes to rr along with the filebuf.
			/// </summary>
			public unsafe static void FilebufImbue(std.bj* self, std.locale* _Loc) {
				rr(self, sq(_Loc));
			}

			/// <summary>
			/// Self points 8 bytes into the full object, so the object start is self - 8 and the
			/// array count sits at self - 12. Elements are 60 bytes. For count 2 the walk starts at
			/// start + 120 and calls qz on start + 60, then start.
			/// </summary>
			public unsafe static void* OstreamDeletingDestructor(std.l* self, uint flags) {
				if ((flags & 2U) != 0U)
				{
					var block = (std.l*)((long)self - 12L);
					int count = *(int*)block;
					var element = (long)self + (long)count * 60L - 8L;
					int last = count - 1;
					if (0 <= last)
					{
						var remaining = (uint)(last + 1);
						do
						{
							element -= 60L;
							qz((std.l*)element);
							remaining--;
						}
						while (0U < remaining);
					}
					if ((flags & 1U) != 0U)
					{
						ReleaseMemory(block);
					}
					return block;
				}
				// The scalar form also converts back to the full object address before calling qz
				// and delete, and returns that address.
				var stream = (std.l*)((long)self - 8L);
				qz(stream);
				if ((flags & 1U) != 0U)
				{
					delete(stream);
				}
				return stream;
			}

			/// <summary>
			/// Uses 92-byte elements torn down by qk; the scalar path deletes while the array path
			/// releases the block.
			/// </summary>
			public unsafe static void* FilebufDeletingDestructor(std.bj* self, uint flags) {
				if ((flags & 2U) != 0U)
				{
					var block = (std.bj*)((long)self - 4L);
					int count = *(int*)block;
					var element = (long)count * 92L + (long)self;
					int last = count - 1;
					if (0 <= last)
					{
						var remaining = (uint)(last + 1);
						do
						{
							element -= 92L;
							qk((std.bj*)element);
							remaining--;
						}
						while (0U < remaining);
					}
					if ((flags & 1U) != 0U)
					{
						ReleaseMemory(block);
					}
					return block;
				}
				qk(self);
				if ((flags & 1U) != 0U)
				{
					delete(self);
				}
				return self;
			}

			/// <summary>
			/// Starts empty, then rb receives the count and the character.
			/// </summary>
			public unsafe static std.c* StringConstructor(std.c* self, uint _Count, sbyte _Ch) {
				*(int*)((long)self + 24L) = 15;
				*(int*)((long)self + 20L) = 0;
				*(sbyte*)((long)self + 4L) = 0;
				rb(self, _Count, _Ch);
				return self;
			}

			/// <summary>
			/// The iterator holds a single 32-bit pointer to the first character, taken from the
			/// heap or from the inline buffer depending on capacity.
			/// </summary>
			public unsafe static std.c.iterator* StringBegin(std.c* self, std.c.iterator* _Dest) {
				int data;
				if (16U <= (uint)(*(int*)((long)self + 24L)))
				{
					data = *(int*)((long)self + 4L);
				}
				else
				{
					data = (int)((long)self + 4L);
				}
				*(int*)_Dest = data;
				return _Dest;
			}

			/// <summary>
			/// Compares the _N0 characters of self from _Off against _Count bytes of _Ptr, with
			/// three-way result semantics. An _Off past the length raises out of range, and _N0 is
			/// clamped to what remains after _Off.
			/// </summary>
			public unsafe static int StringCompare(std.c* self, uint _Off, uint _N0, sbyte* _Ptr, uint _Count) {
				if ((uint)(*(int*)((long)self + 20L)) < _Off)
				{
					StringThrowOutOfRange((std._String_base*)self);
				}
				// Example: length 3 and _Off 1 leave 2 available, so _N0 = uint.MaxValue is cut to
				// 2.
				uint available = (uint)(*(int*)((long)self + 20L)) - _Off;
				if (available < _N0)
				{
					_N0 = available;
				}
				// With nothing to compare, memcmp is skipped and only the lengths decide.
				if (_N0 != 0U)
				{
					uint length;
					if (_N0 < _Count)
					{
						length = _N0;
					}
					else
					{
						length = _Count;
					}
					long data;
					if (16U <= (uint)(*(int*)((long)self + 24L)))
					{
						data = (long)(*(int*)((long)self + 4L));
					}
					else
					{
						data = (long)self + 4L;
					}
					// Compares only the shorter of the two lengths. The int result goes through
					// uint and back unchanged, so its sign survives; "bc" against "bd" returns
					// memcmp's negative value.
					uint difference = (uint)memcmp((void*)(data + (int)_Off), _Ptr, length);
					if (difference != 0U)
					{
						return (int)difference;
					}
				}
				// When the shared prefix is equal, the shorter side sorts first: "bc" against "b"
				// gives 1, against "bcd" gives -1, and against "bc" gives 0.
				if (_N0 < _Count)
				{
					return -1;
				}
				int result;
				if (_N0 != _Count)
				{
					result = 1;
				}
				else
				{
					result = 0;
				}
				return result;
			}

			/// <summary>
			/// Same release and reset as SphereListTidy, so a list that was already tidied deletes
			/// nothing here.
			/// </summary>
			public unsafe static void SphereListDestructor(std.an* self) {
				uint buffer = (uint)(*(int*)((long)self + 4L));
				if (buffer != 0U)
				{
					delete((void*)buffer);
				}
				*(int*)((long)self + 4L) = 0;
				*(int*)((long)self + 8L) = 0;
				*(int*)((long)self + 12L) = 0;
			}

			public unsafe static std.bj* FilebufClose(std.bj* self) {
				// The conditions short-circuit: with no file nothing runs, and when rq returns
				// false fclose is never called. Any failure returns null and leaves every field
				// unchanged.
				if (*(int*)((long)self + 88L) != 0 && rq(self) && fclose((_iobuf*)(*(int*)((long)self + 88L))) == 0)
				{
					*(sbyte*)((long)self + 84L) = 0;
					*(sbyte*)((long)self + 76L) = 0;
					sd((std.al*)self);
					*(int*)((long)self + 88L) = 0;
					*(int*)((long)self + 80L) = gn;
					*(int*)((long)self + 64L) = gn;
					*(int*)((long)self + 60L) = 0;
					return self;
				}
				return null;
			}

			/// <summary>
			/// Consumes and produces nothing: both mid pointers are set to their range starts and
			/// the result 3 is the standard noconv code.
			/// </summary>
			public unsafe static int CodecvtIn(std.bw* self, int* st, sbyte* _First1, sbyte* _Last1, sbyte** _Mid1, sbyte* _First2, sbyte* _Last2, sbyte** _Mid2) {
				*(int*)_Mid1 = (int)_First1;
				*(int*)_Mid2 = (int)_First2;
				return 3;
			}

			public unsafe static int CodecvtOut(std.bw* self, int* st, sbyte* _First1, sbyte* _Last1, sbyte** _Mid1, sbyte* _First2, sbyte* _Last2, sbyte** _Mid2) {
				*(int*)_Mid1 = (int)_First1;
				*(int*)_Mid2 = (int)_First2;
				return 3;
			}

			/// <summary>
			/// Nothing needs unshifting, so the destination pointer is set to the start of the
			/// range.
			/// </summary>
			public unsafe static int CodecvtUnshift(std.bw* self, int* st, sbyte* _First1, sbyte* _Last1, sbyte** _Dest) {
				*(int*)_Dest = (int)_First1;
				return 3;
			}

			/// <summary>
			/// Returns the heap pointer at offset 4 when capacity is 16 or more, otherwise the
			/// address of the inline buffer.
			/// </summary>
			public unsafe static sbyte* StringCStr(std.c* self) {
				long data;
				if (16U <= (uint)(*(int*)((long)self + 24L)))
				{
					data = (long)(*(int*)((long)self + 4L));
				}
				else
				{
					data = (long)self + 4L;
				}
				return (sbyte*)data;
			}

			/// <summary>
			/// Base initialisation comes first because IosBaseClear below works on the state it
			/// sets up.
			/// </summary>
			public unsafe static void IosInit(std.ak* self, std.al* _Strbuf, [MarshalAs (UnmanagedType.I1)] bool _Isstd) {
				IosBaseInit((std.ios_base*)self);
				*(int*)((long)self + 40L) = (int)_Strbuf;
				*(int*)((long)self + 44L) = 0;
				*(sbyte*)((long)self + 48L) = si(self, 32);
				// A null stream buffer puts bit value 4 into the state at once, before the stream
				// is ever used.
				if (*(int*)((long)self + 40L) == 0)
				{
					int state = (*(int*)((long)self + 8L) | 4) | 4;
					IosBaseClear((std.ios_base*)self, state, false);
				}
				// Standard streams are registered through IosBaseAddStandard and return early; any
				// other stream has offset 4 zeroed instead.
				if (_Isstd)
				{
					IosBaseAddStandard((std.ios_base*)self);
					return;
				}
				*(int*)((long)self + 4L) = 0;
			}

			/// <summary>
			/// The flag at 84 is set only when _Which is 1. The stream buffer pointer slots are
			/// then aimed at fields inside the FILE itself, so reads and writes move the FILE's own
			/// buffer.
			/// </summary>
			public unsafe static void FilebufInit(std.bj* self, _iobuf* _File, int _Which) {
				*(bool*)((long)self + 84L) = _Which == 1;
				*(sbyte*)((long)self + 76L) = 0;
				sd((std.al*)self);
				if (_File != null)
				{
					// Offsets 16 and 20 receive the address of the FILE field at 8, offsets 32 and
					// 36 the FILE address (its field at 0), and offsets 48 and 52 the address of
					// its field at 4.
					sbyte** basePointer = (sbyte**)((long)_File + 8L);
					*(int*)((long)self + 16L) = (int)basePointer;
					*(int*)((long)self + 20L) = (int)basePointer;
					*(int*)((long)self + 32L) = (int)_File;
					*(int*)((long)self + 36L) = (int)_File;
					_iobuf* countPointer = (_iobuf*)((long)_File + 4L);
					*(int*)((long)self + 48L) = (int)countPointer;
					*(int*)((long)self + 52L) = (int)countPointer;
				}
				*(int*)((long)self + 88L) = (int)_File;
				*(int*)((long)self + 80L) = gn;
				*(int*)((long)self + 64L) = gn;
				*(int*)((long)self + 60L) = 0;
			}

			/// <summary>
			/// y and z are computed before any write, so self may be the same vector as lhs or rhs.
			/// The x write reads both operands first, and (5, 7, 9) minus (1, 2, 3) gives (4, 5,
			/// 6).
			/// </summary>
			public unsafe static MATH.n* VectorSubtract(MATH.n* self, MATH.n* lhs, MATH.n* rhs) {
				float z = *(float*)((long)lhs + 8L) - *(float*)((long)rhs + 8L);
				float y = *(float*)((long)lhs + 4L) - *(float*)((long)rhs + 4L);
				*(float*)self = *(float*)lhs - *(float*)rhs;
				*(float*)((long)self + 4L) = y;
				*(float*)((long)self + 8L) = z;
				return self;
			}

			/// <summary>
			/// z and y are saved before x is written, and x reads only offsets 4 and 8, so self may
			/// alias either operand. (1, 0, 0) crossed with (0, 1, 0) gives (0, 0, 1).
			/// </summary>
			public unsafe static MATH.n* VectorCross(MATH.n* self, MATH.n* lhs, MATH.n* rhs) {
				float z = *(float*)lhs * *(float*)((long)rhs + 4L) - *(float*)((long)lhs + 4L) * *(float*)rhs;
				float y = *(float*)((long)lhs + 8L) * *(float*)rhs - *(float*)((long)rhs + 8L) * *(float*)lhs;
				*(float*)self = *(float*)((long)lhs + 4L) * *(float*)((long)rhs + 8L) - *(float*)((long)lhs + 8L) * *(float*)((long)rhs + 4L);
				*(float*)((long)self + 4L) = y;
				*(float*)((long)self + 8L) = z;
				return self;
			}

			/// <summary>
			/// True only when StringCompare finds equal content and equal length.
			/// </summary>
			[return: MarshalAs (UnmanagedType.I1)]
			public unsafe static bool StringEquals(std.c* _Left, sbyte* _Right) {
				uint length = strlen(_Right);
				uint _N0 = (uint)(*(int*)((long)_Left + 20L));
				return StringCompare(_Left, 0U, _N0, _Right, length) == 0;
			}

			/// <summary>
			/// The list object itself is passed through as the allocator argument.
			/// </summary>
			public unsafe static MATH.SSphere* SphereListUninitializedCopy(std.an* self, std.an.const_iterator _First, std.an.const_iterator _Last, MATH.SSphere* _Dest) {
				return UninitializedCopy(_First, _Last, _Dest, (std.am*)self);
			}

			/// <summary>
			/// The nonscalar iterator tag selects the su overload that copies element by element
			/// into uninitialised storage.
			/// </summary>
			public unsafe static MATH.SSphere* UninitializedCopy(std.an.const_iterator _First, std.an.const_iterator _Last, MATH.SSphere* _Dest, std.am* _Al) {
				var _Category = default(std._Nonscalar_ptr_iterator_tag);
				return su(_First, _Last, _Dest, _Al, _Category);
			}

			/// <summary>
			/// Uses 176-byte elements torn down by tc; both paths release through ReleaseMemory.
			/// </summary>
			public unsafe static void* GameLevelDeletingDestructor(MANAGER.CGameLevel* self, uint flags) {
				if ((flags & 2U) != 0U)
				{
					var block = (MANAGER.CGameLevel*)((long)self - 4L);
					int count = *(int*)block;
					var element = (long)count * 176L + (long)self;
					int last = count - 1;
					if (0 <= last)
					{
						var remaining = (uint)(last + 1);
						do
						{
							element -= 176L;
							tc((MANAGER.CGameLevel*)element);
							remaining--;
						}
						while (0U < remaining);
					}
					if ((flags & 1U) != 0U)
					{
						ReleaseMemory(block);
					}
					return block;
				}
				tc(self);
				if ((flags & 1U) != 0U)
				{
					ReleaseMemory(self);
				}
				return self;
			}

			/// <summary>
			/// If the 8-byte allocation returns null, offset 68 gets 0; otherwise it holds xe's
			/// result for the new loader and this level.
			/// </summary>
			public unsafe static void GameLevelCreateLoader(MANAGER.CGameLevel* self) {
				int loaderHandle;
				MANAGER.CLevelLoader* loader = (MANAGER.CLevelLoader*)(@new(8U));
				if (loader != null)
				{
					loaderHandle = xe(loader, self);
				}
				else
				{
					loaderHandle = 0;
				}
				*(int*)((long)self + 68L) = loaderHandle;
			}

			public unsafe static void GameLevelDump(MANAGER.CGameLevel* self, int level_) {
				BaseObjectDump((CBaseObject*)self, level_);
			}

			[return: MarshalAs (UnmanagedType.I1)]
			public unsafe static bool RaceLevelParseLine(MANAGER.CRaceLevel* self, std.c* line_) {
				// Line parsing is handed to tf with the race level viewed as a game level.
				return tf((MANAGER.CGameLevel*)self, line_);
			}

			public unsafe static void RaceLevelDump(MANAGER.CRaceLevel* self, int level_) {
				BaseObjectDump((CBaseObject*)self, level_);
			}

			/// <summary>
			/// Offset 208 is cleared before tn runs the race level start on the same object.
			/// </summary>
			public unsafe static void MenuLevelStart(MANAGER.CMenuLevel* self) {
				*(int*)((long)self + 208L) = 0;
				tn((MANAGER.CRaceLevel*)self);
			}

			/// <summary>
			/// Releases the three buffers at offsets 8, 16 and 20 without zeroing the fields
			/// afterwards.
			/// </summary>
			public unsafe static void NumpunctTidy(std.cg* self) {
				ReleaseMemory((void*)(*(int*)((long)self + 8L)));
				ReleaseMemory((void*)(*(int*)((long)self + 16L)));
				ReleaseMemory((void*)(*(int*)((long)self + 20L)));
			}

			/// <summary>
			/// Uses 84-byte elements and the imported strstreambuf destructor; the scalar path
			/// deletes while the array path releases the block.
			/// </summary>
			public unsafe static void* StrstreambufDeletingDestructor(std.strstreambuf* self, uint flags) {
				if ((flags & 2U) != 0U)
				{
					var block = (std.strstreambuf*)((long)self - 4L);
					int count = *(int*)block;
					var element = (long)count * 84L + (long)self;
					int last = count - 1;
					if (0 <= last)
					{
						var remaining = (uint)(last + 1);
						do
						{
							element -= 84L;
							StrstreambufDestructor((std.strstreambuf*)element);
							remaining--;
						}
						while (0U < remaining);
					}
					if ((flags & 1U) != 0U)
					{
						ReleaseMemory(block);
					}
					return block;
				}
				StrstreambufDestructor(self);
				if ((flags & 1U) != 0U)
				{
					delete(self);
				}
				return self;
			}

			/// <summary>
			/// The push and pop bracket keeps this object's translate, scale and rotate from
			/// affecting anything rendered after it. The base render call inside the bracket draws
			/// under this transform.
			/// </summary>
			public unsafe static void HudObjectRender(CHUDObject* self) {
				glPushMatrix();
				// Position comes from floats at offsets 64 and 68, with no depth offset.
				glTranslatef(*(float*)((long)self + 64L), *(float*)((long)self + 68L), 0.0f);
				// Scaling is skipped when both factors are exactly 1.
				if (*(float*)((long)self + 100L) != 1.0f || *(float*)((long)self + 104L) != 1.0f)
				{
					glScalef(*(float*)((long)self + 100L), *(float*)((long)self + 104L), 1.0f);
				}
				if (*(float*)((long)self + 88L) != 0.0f)
				{
					// The angle at offset 88 is stored in radians, and 57.29577637 is 180/π;
					// 1.5708 becomes about 90 degrees around the z axis.
					glRotatef(*(float*)((long)self + 88L) * 57.29577637f, 0.0f, 0.0f, 1.0f);
				}
				BaseObjectRender((CBaseObject*)self);
				glPopMatrix();
			}

			public unsafe static void MemoryBufferSave(MEMORY.bh* self, std.l* stream) {
			}

			/// <summary>
			/// Self points 4 bytes into the full object, so the count sits at self - 8 and each
			/// 56-byte element is handed to vh at its start.
			/// </summary>
			public unsafe static void* IstreamDeletingDestructor(std.j* self, uint flags) {
				if ((flags & 2U) != 0U)
				{
					var block = (std.j*)((long)self - 8L);
					int count = *(int*)block;
					var element = (long)self + (long)count * 56L - 4L;
					int last = count - 1;
					if (0 <= last)
					{
						var remaining = (uint)(last + 1);
						do
						{
							element -= 56L;
							vh((std.j*)element);
							remaining--;
						}
						while (0U < remaining);
					}
					if ((flags & 1U) != 0U)
					{
						ReleaseMemory(block);
					}
					return block;
				}
				var stream = (std.j*)((long)self - 4L);
				vh(stream);
				if ((flags & 1U) != 0U)
				{
					delete(stream);
				}
				return stream;
			}

			/// <summary>
			/// Uses 92-byte elements torn down by va; both paths release through ReleaseMemory.
			/// </summary>
			public unsafe static void* MemoryBufferDeletingDestructor(MEMORY.bh* self, uint flags) {
				if ((flags & 2U) != 0U)
				{
					var block = (MEMORY.bh*)((long)self - 4L);
					int count = *(int*)block;
					var element = (long)count * 92L + (long)self;
					int last = count - 1;
					if (0 <= last)
					{
						var remaining = (uint)(last + 1);
						do
						{
							element -= 92L;
							va((MEMORY.bh*)element);
							remaining--;
						}
						while (0U < remaining);
					}
					if ((flags & 1U) != 0U)
					{
						ReleaseMemory(block);
					}
					return block;
				}
				va(self);
				if ((flags & 1U) != 0U)
				{
					ReleaseMemory(self);
				}
				return self;
			}

			/// <summary>
			/// Returns the address of character _Off in whichever buffer is active.
			/// </summary>
			public unsafe static sbyte* StringAt(std.c* self, uint _Off) {
				long data;
				if (16U <= (uint)(*(int*)((long)self + 24L)))
				{
					data = (long)(*(int*)((long)self + 4L));
				}
				else
				{
					data = (long)self + 4L;
				}
				return (sbyte*)((long)(int)_Off + data);
			}

			/// <summary>
			/// Returns the masked bit itself, so a world object gives 2 rather than 1; callers can
			/// only rely on zero versus nonzero.
			/// </summary>
			public unsafe static int IsWorldObject(CBaseObject* obj)
			{
				return (int)((*(byte*)((long)obj + 60L)) & 2);
			}

			/// <summary>
			/// The physics object at offset 148 is destroyed and then deleted, and the slot is
			/// zeroed even when it was already empty.
			/// </summary>
			public unsafe static void WorldObjectDeletePhysics(CWorldObject* self) {
				uint physics = (uint)(*(int*)((long)self + 148L));
				if (physics != 0U)
				{
					PhysicsObjectDestructor((PHYSICS.CPhysicsObject*)physics);
					delete((void*)physics);
				}
				*(int*)((long)self + 148L) = 0;
			}

			/// <summary>
			/// Stores the int that abl returns for the name into offset 144.
			/// </summary>
			public unsafe static void WorldObjectSetModel(CWorldObject* self, std.c* name) {
				*(int*)((long)self + 144L) = abl(name);
			}

			public unsafe static void MemoryBlockSave(MEMORY.dg* self, std.l* stream) {
			}

			/// <summary>
			/// Uses 92-byte elements torn down by wx; both paths release through ReleaseMemory.
			/// </summary>
			public unsafe static void* MemoryBlockDeletingDestructor(MEMORY.dg* self, uint flags) {
				if ((flags & 2U) != 0U)
				{
					var block = (MEMORY.dg*)((long)self - 4L);
					int count = *(int*)block;
					var element = (long)count * 92L + (long)self;
					int last = count - 1;
					if (0 <= last)
					{
						var remaining = (uint)(last + 1);
						do
						{
							element -= 92L;
							wx((MEMORY.dg*)element);
							remaining--;
						}
						while (0U < remaining);
					}
					if ((flags & 1U) != 0U)
					{
						ReleaseMemory(block);
					}
					return block;
				}
				wx(self);
				if ((flags & 1U) != 0U)
				{
					ReleaseMemory(self);
				}
				return self;
			}
}
