/* Stand-in for kernel32.dll's LoadLibrary under Mono, which maps kernel32.dll to the runtime
   itself; WRichTextControl.dll.config points the DllImport here. */
#include <dlfcn.h>

void *LoadLibrary(const char *name)
{
	return dlopen(name, RTLD_LAZY);
}
