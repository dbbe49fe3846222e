/*
 * Stand-in for the parts of Windows' COM runtime (ole32.dll) that the start and the jobs reach.
 * CoCreateInstance asks the managed factory that SpelHost registers at start for the class whose
 * [Guid] is the requested CLSID (a stand-in in stubs/ or a part's own COM-visible class) and hands
 * back the interface asked for. Mono reads ole32.dll through the dllmap in the MONO_CONFIG copy
 * that the SpelHost build writes.
 */
#include <stdint.h>
#include <string.h>
#include <stdlib.h>
#include <pthread.h>

typedef int32_t HRESULT;
typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;

#define S_OK 0
#define CLASS_E_CLASSNOTAVAILABLE ((HRESULT)0x80040111)
#define REGDB_E_CLASSNOTREG ((HRESULT)0x80040154)
#define CLASS_E_NOAGGREGATION ((HRESULT)0x80040110)
#define E_POINTER ((HRESULT)0x80004003)

/* Managed factory: creates the class for clsid and sets *ppv to its interface iid. */
typedef HRESULT (*spel_factory)(const GUID *clsid, const GUID *iid, void **ppv);
static spel_factory factory;
static void *message_filter;

/*
 * Mono's Marshal.FinalReleaseComObject releases until the count is 0, and an object already released
 * answers -1, so a second final release of one object (which Windows' runtime lets be) never ends. The
 * runtime's release of a COM object is replaced, as the factory is registered, by the same release
 * answering 0 for an object already released.
 */
typedef struct mono_object mono_object;
extern void mono_dangerous_add_raw_internal_call(const char *name, const void *method) __attribute__((weak));
extern void *mono_object_get_class(mono_object *object);
extern void *mono_class_get_field_from_name(void *klass, const char *name);
extern void *mono_class_get_method_from_name(void *klass, const char *name, int count);
extern void mono_field_get_value(mono_object *object, void *field, void *value);
extern uint32_t mono_field_get_offset(void *field);
extern mono_object *mono_runtime_invoke(void *method, void *object, void **params, mono_object **exc);
extern void *mono_get_corlib(void);
extern void *mono_class_from_name(void *image, const char *name_space, const char *name);

static int32_t release_com_object(mono_object *object)
{
    mono_object *proxy = ((mono_object **)object)[2], *com_object; /* the transparent proxy's real proxy */
    int32_t *count = (int32_t *)((char *)proxy + mono_field_get_offset(mono_class_get_field_from_name(mono_object_get_class(proxy), "ref_count")));
    int32_t left = __atomic_load_n(count, __ATOMIC_SEQ_CST);
    do if (left <= 0) return 0;
    while (!__atomic_compare_exchange_n(count, &left, left - 1, 0, __ATOMIC_SEQ_CST, __ATOMIC_SEQ_CST));
    if (left > 1) return left - 1;
    mono_field_get_value(proxy, mono_class_get_field_from_name(mono_object_get_class(proxy), "com_object"), &com_object);
    mono_runtime_invoke(mono_class_get_method_from_name(mono_class_from_name(mono_get_corlib(), "System", "__ComObject"), "ReleaseInterfaces", 0), com_object, NULL, NULL);
    return 0;
}

void SpelHost_SetFactory(spel_factory f)
{
    factory = f;
    if (mono_dangerous_add_raw_internal_call) mono_dangerous_add_raw_internal_call("System.Runtime.InteropServices.Marshal::ReleaseComObjectInternal", (const void *)release_com_object);
}

HRESULT CoCreateInstance(const GUID *clsid, void *outer, uint32_t context, const GUID *iid, void **ppv)
{
    if (ppv == NULL) return E_POINTER;
    *ppv = NULL;
    if (outer != NULL) return CLASS_E_NOAGGREGATION;
    if (factory == NULL) return REGDB_E_CLASSNOTREG;
    return factory(clsid, iid, ppv);
}

/* The message filter: the previous one is handed back, as the real call does. */
HRESULT CoRegisterMessageFilter(void *filter, void **previous)
{
    if (previous != NULL) *previous = message_filter;
    message_filter = filter;
    return S_OK;
}

void *SpelHost_GetMessageFilter(void) { return message_filter; }

/*
 * The constructor of a [ComImport] coclass that a stand-in extends: Mono calls it as an internal
 * call from the stand-in's constructor (the COM object itself is made by CoCreateInstance), so it
 * is registered here as one that does nothing; unregistered, Mono prints that it can't resolve it.
 */
extern void mono_add_internal_call(const char *name, const void *method) __attribute__((weak));
static void coclass_constructor(void *self) { }
void SpelHost_CoClassConstructor(const char *name) { if (mono_add_internal_call) mono_add_internal_call(name, (const void *)coclass_constructor); }

HRESULT CoInitialize(void *reserved) { return S_OK; }
HRESULT CoInitializeEx(void *reserved, uint32_t model) { return S_OK; }
void CoUninitialize(void) { }

void *CoTaskMemAlloc(size_t size) { return malloc(size); }
void CoTaskMemFree(void *p) { free(p); }

/*
 * A COM object of this process handed out as another process's would be. Mono's COM interop gives
 * managed code the object itself for an interface pointer that is one of its own wrappers, so
 * Marshal.ReleaseComObject, which the code calls on what a native server hands it, would refuse it.
 * SpelHost_Foreign wraps such a pointer in a plain forwarding object: its QueryInterface wraps what
 * the inner object answers, AddRef and Release count its own references, and every other vtable
 * slot jumps to the same slot of the inner interface with the inner pointer as `this` (x86-64).
 * One inner pointer has one forwarding object while it lives, so that IUnknown keeps its identity.
 */
#define FOREIGN_SLOTS 256
#define E_NOINTERFACE ((HRESULT)0x80004002)

typedef struct foreign { void **vtable; void *inner; int32_t refs; struct foreign *next; } foreign;

static foreign *live;
static int detached;

/* Called as the managed side unloads: from then on the inner objects are gone and are not released. */
void SpelHost_Detach(void) { detached = 1; }
static pthread_mutex_t live_lock = PTHREAD_MUTEX_INITIALIZER;

typedef HRESULT (*qi_fn)(void *self, const GUID *iid, void **ppv);
typedef uint32_t (*ref_fn)(void *self);

void *SpelHost_Foreign(void *inner);

__asm__(
    ".text\n"
    ".p2align 4\n"
    "spel_foreign_thunks:\n"
    ".set slot, 0\n"
    ".rept 256\n"
    "movq 8(%rdi), %rdi\n"
    "movq (%rdi), %rax\n"
    "jmp *slot*8(%rax)\n"
    ".p2align 4\n"
    ".set slot, slot + 1\n"
    ".endr\n");
extern char spel_foreign_thunks[];

static HRESULT foreign_query(foreign *self, const GUID *iid, void **ppv)
{
    void *found = NULL;
    if (ppv == NULL) return E_POINTER;
    *ppv = NULL;
    HRESULT hr = ((qi_fn)(*(void ***)self->inner)[0])(self->inner, iid, &found);
    if (hr < 0 || found == NULL) return hr < 0 ? hr : E_NOINTERFACE;
    *ppv = SpelHost_Foreign(found);
    ((ref_fn)(*(void ***)found)[2])(found);
    return S_OK;
}

static uint32_t foreign_addref(foreign *self)
{
    pthread_mutex_lock(&live_lock);
    int32_t refs = ++self->refs;
    pthread_mutex_unlock(&live_lock);
    return (uint32_t)refs;
}

static uint32_t foreign_release(foreign *self)
{
    pthread_mutex_lock(&live_lock);
    int32_t refs = --self->refs;
    if (refs == 0)
        for (foreign **at = &live; *at != NULL; at = &(*at)->next)
            if (*at == self) { *at = self->next; break; }
    pthread_mutex_unlock(&live_lock);
    /* The object is not freed: a wrapper's finalizer that releases late still finds it. */
    if (refs == 0 && !detached) ((ref_fn)(*(void ***)self->inner)[2])(self->inner);
    return (uint32_t)(refs < 0 ? 0 : refs);
}

static void *foreign_vtable[FOREIGN_SLOTS];

/* A new reference to the forwarding object over inner (which holds one reference to inner). */
void *SpelHost_Foreign(void *inner)
{
    if (inner == NULL) return NULL;
    if (foreign_vtable[0] == NULL)
    {
        for (int i = 3; i < FOREIGN_SLOTS; i++) foreign_vtable[i] = spel_foreign_thunks + 16 * i;
        foreign_vtable[2] = (void *)foreign_release;
        foreign_vtable[1] = (void *)foreign_addref;
        foreign_vtable[0] = (void *)foreign_query;
    }
    pthread_mutex_lock(&live_lock);
    foreign *self = live;
    while (self != NULL && self->inner != inner) self = self->next;
    if (self != NULL) self->refs++;
    else
    {
        self = malloc(sizeof(foreign));
        self->vtable = foreign_vtable;
        self->inner = inner;
        self->refs = 1;
        self->next = live;
        live = self;
        ((ref_fn)(*(void ***)inner)[1])(inner);
    }
    pthread_mutex_unlock(&live_lock);
    return self;
}
