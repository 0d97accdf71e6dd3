/*
 * Stand-in for the Windows functions the program calls that Mono lacks (not Windows itself).
 *
 * gdi32:    CreateRoundRectRgn returns a libgdiplus region of the rounded rectangle (Mono's
 *           Region.FromHrgn clones it); DeleteObject frees it.
 * user32:   RegisterHotKey, UnregisterHotKey, SetWindowsHookEx, UnhookWindowsHookEx, CallNextHookEx
 * kernel32: GlobalAddAtom, GlobalDeleteAtom, GetModuleHandle
 * These succeed and keep no system state: no key or mouse event is ever delivered.
 * build.sh compiles it and writes the Mono configuration that maps the DLL names to it.
 */
#include <stdint.h>
#include <stddef.h>

typedef void *GpPath;
typedef void *GpRegion;
extern int GdipCreatePath(int fillMode, GpPath *path);
extern int GdipAddPathArcI(GpPath path, int x, int y, int width, int height, float start, float sweep);
extern int GdipClosePathFigure(GpPath path);
extern int GdipCreateRegionPath(GpPath path, GpRegion *region);
extern int GdipDeletePath(GpPath path);
extern int GdipDeleteRegion(GpRegion region);

/* The rectangle (x1,y1)-(x2,y2) with corners rounded by ellipses of w by h. */
void *CreateRoundRectRgn(int x1, int y1, int x2, int y2, int w, int h)
{
    GpPath path = NULL;
    GpRegion region = NULL;
    if (GdipCreatePath(0, &path) != 0)
        return NULL;
    GdipAddPathArcI(path, x1, y1, w, h, 180, 90);
    GdipAddPathArcI(path, x2 - w, y1, w, h, 270, 90);
    GdipAddPathArcI(path, x2 - w, y2 - h, w, h, 0, 90);
    GdipAddPathArcI(path, x1, y2 - h, w, h, 90, 90);
    GdipClosePathFigure(path);
    GdipCreateRegionPath(path, &region);
    GdipDeletePath(path);
    return region;
}

int DeleteObject(void *object)
{
    return object != NULL && GdipDeleteRegion(object) == 0;
}

int RegisterHotKey(void *window, int id, unsigned modifiers, unsigned key)
{
    return 1;
}

int UnregisterHotKey(void *window, int id)
{
    return 1;
}

/* Atoms are numbered from 0xC000 up, as Windows numbers string atoms. */
static uint16_t next_atom = 0xC000;

uint16_t GlobalAddAtom(const char *name)
{
    return name == NULL ? 0 : next_atom++;
}

uint16_t GlobalDeleteAtom(uint16_t atom)
{
    return 0;
}

void *GetModuleHandle(const char *name)
{
    return (void *)&next_atom;
}

/* The hook is recorded by its handle only; nothing ever calls it. */
static int hooks;

void *SetWindowsHookEx(int kind, void *proc, void *module, unsigned thread)
{
    return proc == NULL ? NULL : (void *)(intptr_t)++hooks;
}

int UnhookWindowsHookEx(void *hook)
{
    return hook != NULL;
}

intptr_t CallNextHookEx(void *hook, int code, intptr_t wParam, intptr_t lParam)
{
    return 0;
}
