/* Stand-in for user32.dll's SetCursorPos, which the 3D view's mouse look calls: built as
   libuser32.so beside the program, it moves the X pointer to the screen point given. */
#include <X11/Xlib.h>

static Display *display;

int SetCursorPos(int x, int y)
{
    if (!display)
        display = XOpenDisplay(NULL);
    if (!display)
        return 0;
    XWarpPointer(display, None, DefaultRootWindow(display), 0, 0, 0, 0, x, y);
    XFlush(display);
    return 1;
}
