/* Stand-in for the two calls of Windows' user32.dll that TrayIcon makes, for Mono on Linux with X11.
   Built as libuser32.so beside StayAwake.exe, where Mono resolves DllImport("user32.dll"). */
#include <stdint.h>
#include <time.h>
#include <X11/Xlib.h>
#include <X11/extensions/scrnsaver.h>
#include <X11/extensions/XTest.h>

typedef struct { uint32_t cbSize; uint32_t dwTime; } LASTINPUTINFO;

static Display *display(void)
{
    static Display *dpy;
    if (!dpy)
        dpy = XOpenDisplay(NULL);
    return dpy;
}

/* dwTime: the millisecond tick of the last input, on the clock that Mono's Environment.TickCount reads (CLOCK_MONOTONIC_COARSE). */
int GetLastInputInfo(LASTINPUTINFO *plii)
{
    Display *dpy = display();
    XScreenSaverInfo info;
    struct timespec now;
    if (!dpy || !XScreenSaverQueryInfo(dpy, DefaultRootWindow(dpy), &info))
        return 0;
    clock_gettime(CLOCK_MONOTONIC_COARSE, &now);
    plii->dwTime = (uint32_t)(now.tv_sec * 1000 + now.tv_nsec / 1000000 - info.idle);
    return 1;
}

/* MOUSEEVENTF_MOVE (1): moves the pointer by dx, dy relative to where it is. */
void mouse_event(uint32_t dwFlags, uint32_t dx, uint32_t dy, uint32_t cButtons, uint32_t dwExtraInfo)
{
    Display *dpy = display();
    if (!dpy || !(dwFlags & 1))
        return;
    XTestFakeRelativeMotionEvent(dpy, (int32_t)dx, (int32_t)dy, CurrentTime);
    XSync(dpy, False);
}
