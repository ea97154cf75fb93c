/*
 * Stand-in for the native runtime and engine that load the module (src/Module.cs) and that its
 * extern members call. It is not the game's runtime: it holds only the entry points the module's
 * code calls, plus the few a test or the example calls to make its inputs.
 *
 * - Memory: every block comes from one arena mapped below 2 GiB, since the module keeps pointers
 *   in 32-bit fields; freed blocks are reused.
 * - The C runtime part does the real work: case mapping, ios_base set-up and state, standard
 *   stream registration, locales whose facets are found by id, and Visual C++ FILE records that
 *   wrap real files.
 * - The engine and renderer part only records each call in the trace that engine_trace() returns
 *   and clears, as does every destructor, release and throw.
 *
 * Names that libc also has (free, setvbuf, fwrite, fclose) are defined here with the
 * module's meaning; libc's are reached through dlsym(RTLD_NEXT, ...), so stdio.h and stdlib.h
 * stay out. memcmp, strlen, memmove and memchr are answered by libc itself.
 */
#define _GNU_SOURCE
#include <ctype.h>
#include <dlfcn.h>
#include <stdarg.h>
#include <stddef.h>
#include <stdint.h>
#include <string.h>
#include <sys/mman.h>

int vsnprintf(char *buffer, size_t size, const char *format, va_list args);
void *fopen(const char *name, const char *mode);

/* The trace: one line a call. */
static char trace[1 << 16], trace_out[1 << 16];
static size_t trace_length;

static void record(const char *format, ...)
{
	va_list args;
	va_start(args, format);
	int n = vsnprintf(trace + trace_length, sizeof trace - trace_length - 1, format, args);
	va_end(args);
	if (n > 0 && trace_length + n < sizeof trace - 1) {
		trace_length += n;
		trace[trace_length++] = '\n';
	}
	trace[trace_length] = 0;
}

const char *engine_trace(void)
{
	memcpy(trace_out, trace, trace_length + 1);
	trace_length = 0;
	trace[0] = 0;
	return trace_out;
}

/* The arena: blocks of 16-byte units, each behind a header that holds its size. */
#define ARENA_SIZE (256u << 20)
typedef struct block { uint32_t size; uint32_t next; uint64_t pad; } block;
static char *arena, *arena_top;
static uint32_t free_list;

static void *allocate(uint32_t size)
{
	if (!arena) {
		for (uintptr_t hint = 0x10000000; hint < 0x80000000u && !arena; hint += ARENA_SIZE) {
			void *p = mmap((void *)hint, ARENA_SIZE, PROT_READ | PROT_WRITE,
				MAP_PRIVATE | MAP_ANONYMOUS | MAP_FIXED_NOREPLACE, -1, 0);
			if (p != MAP_FAILED && (uintptr_t)p + ARENA_SIZE <= 0x80000000u)
				arena = arena_top = p;
			else if (p != MAP_FAILED)
				munmap(p, ARENA_SIZE);
		}
		if (!arena)
			return 0;
	}
	size = (size + 15) & ~15u;
	for (uint32_t *link = &free_list; *link; link = &((block *)(uintptr_t)*link)->next) {
		block *b = (block *)(uintptr_t)*link;
		if (b->size >= size) {
			*link = b->next;
			memset(b + 1, 0, b->size);
			return b + 1;
		}
	}
	if (arena_top + sizeof(block) + size > arena + ARENA_SIZE)
		return 0;
	block *b = (block *)arena_top;
	b->size = size;
	arena_top += sizeof(block) + size;
	return b + 1;
}

static void release(void *p)
{
	if (!p)
		return;
	block *b = (block *)p - 1;
	b->next = free_list;
	free_list = (uint32_t)(uintptr_t)b;
}

void *new(uint32_t size) { return allocate(size); }
void *NewArray(uint32_t size) { return allocate(size); }
void *AllocateBaseObject(uint32_t size) { return allocate(size); }
void *AllocateGameObject(uint32_t size) { return allocate(size); }

void delete(void *p) { record("delete %u", (uint32_t)(uintptr_t)p); release(p); }
void ReleaseMemory(void *p) { record("ReleaseMemory %u", (uint32_t)(uintptr_t)p); release(p); }
void free(void *p) { record("free %u", (uint32_t)(uintptr_t)p); release(p); }

#define FIELD(p, offset) (*(uint32_t *)((char *)(p) + (offset)))
#define ADDRESS(p) ((uint32_t)(uintptr_t)(p))
#define POINTER(value) ((void *)(uintptr_t)(value))

/* Throws cannot cross into managed code: they are recorded and return. */
void StringThrowOutOfRange(void *string) { record("StringThrowOutOfRange %u", ADDRESS(string)); }
void StringThrowLengthError(void *string) { record("StringThrowLengthError %u", ADDRESS(string)); }

/* Character case. */
int _Tolower(int c, void *ctype) { return tolower(c); }
int _Toupper(int c, void *ctype) { return toupper(c); }

/* Locales: the 4-byte locale holds a table of facets by id, each made blank when first asked for. */
#define FACET_IDS 16

void *LocaleConstructor(void *locale)
{
	FIELD(locale, 0) = ADDRESS(allocate(FACET_IDS * 4));
	return locale;
}

void *LocaleGetFacet(void *locale, uint32_t id)
{
	uint32_t *facets = POINTER(FIELD(locale, 0));
	if (id >= FACET_IDS)
		return 0;
	if (!facets[id])
		facets[id] = ADDRESS(allocate(24));
	return POINTER(facets[id]);
}

/* ios_base: +4 standard-stream index, +8 state, +12 exception mask, +16 flags, +20 precision,
   +24 width, +28 and +32 lists, +36 locale. */
static void *standard_streams[8];

void IosBaseInit(void *ios)
{
	memset((char *)ios + 4, 0, 32);
	FIELD(ios, 16) = 0x201;
	FIELD(ios, 20) = 6;
	FIELD(ios, 36) = ADDRESS(LocaleConstructor(allocate(4)));
}

void IosBaseClear(void *ios, int state, int reraise) { FIELD(ios, 8) = state & 0x17; }

void IosBaseAddStandard(void *ios)
{
	for (uint32_t index = 1; index < 8; index++)
		if (!standard_streams[index]) {
			standard_streams[index] = ios;
			FIELD(ios, 4) = index;
			return;
		}
}

void IosBaseDestructor(void *ios)
{
	record("IosBaseDestructor %u", ADDRESS(ios));
	if (FIELD(ios, 4) < 8 && standard_streams[FIELD(ios, 4)] == ios)
		standard_streams[FIELD(ios, 4)] = 0;
	if (FIELD(ios, 36)) {
		release(POINTER(FIELD(POINTER(FIELD(ios, 36)), 0)));
		release(POINTER(FIELD(ios, 36)));
	}
}

/* Files: a Visual C++ FILE record (ptr, cnt, base, flag, file, charbuf, bufsiz, tmpfname: 32
   bytes) with the real FILE kept behind it. */
#define REAL_FILE(file) (*(void **)((char *)(file) + 32))
#define LIBC(name) ((__typeof__(&name))dlsym(RTLD_NEXT, #name))

void *OpenFile(const char *name, int mode, int protection)
{
	const char *how = (mode & 2) == 0 ? "rb" : (mode & 1) != 0 ? ((mode & 0x10) ? "w+b" : "r+b")
		: (mode & 8) ? "ab" : "wb";
	void *real = fopen(name, how);
	if (!real)
		return 0;
	void *file = allocate(40);
	REAL_FILE(file) = real;
	return file;
}

int setvbuf(void *file, char *buffer, int mode, size_t size)
{
	return LIBC(setvbuf)(REAL_FILE(file), buffer, mode == 4 ? 2 : 0, size);
}

size_t fwrite(const void *data, size_t size, size_t count, void *file)
{
	return LIBC(fwrite)(data, size, count, REAL_FILE(file));
}

int fclose(void *file)
{
	int result = LIBC(fclose)(REAL_FILE(file));
	release(file);
	return result;
}

/* The engine and renderer: each call is recorded. */
void MutexDestructor(void *mutex) { record("MutexDestructor %u", ADDRESS(mutex)); }
void BaseObjectDestructor(void *object) { record("BaseObjectDestructor %u", ADDRESS(object)); }
void PaintBehaviorDestructor(void *object) { record("PaintBehaviorDestructor %u", ADDRESS(object)); }
void StrstreambufDestructor(void *object) { record("StrstreambufDestructor %u", ADDRESS(object)); }
void PhysicsObjectDestructor(void *object) { record("PhysicsObjectDestructor %u", ADDRESS(object)); }
void BaseObjectDump(void *object, int level) { record("BaseObjectDump %u %d", ADDRESS(object), level); }
void BaseObjectRender(void *object) { record("BaseObjectRender %u", ADDRESS(object)); }

static const char *string_text(void *string)
{
	return FIELD(string, 24) >= 16 ? POINTER(FIELD(string, 4)) : (char *)string + 4;
}

/* Accepts any non-empty line. */
int BaseObjectParseLine(void *object, void *line)
{
	record("BaseObjectParseLine %u %s", ADDRESS(object), string_text(line));
	return FIELD(line, 20) != 0;
}

/* The same blank object for the same name each time. */
static struct { char *name; void *object; } named[64];

void *BaseObjectFromName(void *root, void *name)
{
	const char *text = string_text(name);
	record("BaseObjectFromName %u %s", ADDRESS(root), text);
	int i = 0;
	for (; i < 64 && named[i].name; i++)
		if (strcmp(named[i].name, text) == 0)
			return named[i].object;
	if (i == 64)
		return 0;
	named[i].name = strcpy(allocate(strlen(text) + 1), text);
	named[i].object = allocate(64);
	return named[i].object;
}

void glPushMatrix(void) { record("glPushMatrix"); }
void glPopMatrix(void) { record("glPopMatrix"); }
void glTranslatef(float x, float y, float z) { record("glTranslatef %g %g %g", x, y, z); }
void glScalef(float x, float y, float z) { record("glScalef %g %g %g", x, y, z); }
void glRotatef(float angle, float x, float y, float z) { record("glRotatef %g %g %g %g", angle, x, y, z); }
