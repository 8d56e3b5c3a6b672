/*
 * user32.c - a small stand-in for Windows' user32 on Linux, written on Xlib.
 *
 * Built into libuser32.so beside DrawTools.exe, where Mono finds [DllImport("user32")]. It holds
 * only the functions that DrawTools imports, each working against the X server of DISPLAY: the
 * monitors are Xinerama's screens, the windows are the children of the root window.
 */
#include <string.h>
#include <X11/Xlib.h>
#include <X11/Xatom.h>
#include <X11/Xutil.h>
#include <X11/extensions/Xinerama.h>

typedef struct
{
    int left, top, right, bottom;
} RECT;

typedef int (*WNDENUMPROC)(Window hWnd, int lParam);

#define SM_CMONITORS 80

static Display *display;
static int (*previous_handler)(Display *, XErrorEvent *);

static int ignore_error(Display *d, XErrorEvent *e)
{
    (void)d;
    (void)e;
    return 0;
}

/* Opens the display once; an unknown window then gives an error that is ignored, not an exit. */
static Display *begin(void)
{
    if (!display)
        display = XOpenDisplay(NULL);
    if (display)
        previous_handler = XSetErrorHandler(ignore_error);
    return display;
}

static void end(void)
{
    XSync(display, False);
    XSetErrorHandler(previous_handler);
}

int GetSystemMetrics(int nIndex)
{
    int count = 0;

    if (nIndex != SM_CMONITORS || !begin())
        return 0;
    if (XineramaIsActive(display))
        XFree(XineramaQueryScreens(display, &count));
    else
        count = 1;
    end();
    return count;
}

int EnumWindows(WNDENUMPROC callback, int lParam)
{
    Window root, parent, *children = NULL;
    unsigned int count = 0;
    int status;

    if (!begin())
        return 0;
    status = XQueryTree(display, DefaultRootWindow(display), &root, &parent, &children, &count);
    end();
    if (!status)
        return 0;
    /* From the top of the stacking order down, as Windows lists them. */
    while (count-- > 0 && callback(children[count], lParam))
        ;
    if (children)
        XFree(children);
    return 1;
}

int IsWindowVisible(Window hWnd)
{
    XWindowAttributes attributes;
    int visible;

    if (!begin())
        return 0;
    visible = XGetWindowAttributes(display, hWnd, &attributes) && attributes.map_state == IsViewable;
    end();
    return visible;
}

int GetWindowText(Window hWnd, char *text, int count)
{
    Atom type;
    int format;
    unsigned long items, after;
    unsigned char *name = NULL;
    char *plain = NULL;
    int length = 0;

    if (count <= 0 || !begin())
        return 0;
    text[0] = '\0';
    if (XGetWindowProperty(display, hWnd, XInternAtom(display, "_NET_WM_NAME", False), 0, 1024, False,
                           XInternAtom(display, "UTF8_STRING", False), &type, &format, &items, &after, &name) == Success
        && name && items > 0)
    {
        strncpy(text, (char *)name, count - 1);
    }
    else if (XFetchName(display, hWnd, &plain) && plain)
    {
        strncpy(text, plain, count - 1);
    }
    text[count - 1] = '\0';
    length = strlen(text);
    if (name)
        XFree(name);
    if (plain)
        XFree(plain);
    end();
    return length;
}

int GetWindowRect(Window hWnd, RECT *rect)
{
    XWindowAttributes attributes;
    Window child;
    int x = 0, y = 0, ok;

    if (!begin())
        return 0;
    ok = XGetWindowAttributes(display, hWnd, &attributes)
         && XTranslateCoordinates(display, hWnd, attributes.root, 0, 0, &x, &y, &child);
    end();
    if (!ok)
        return 0;
    rect->left = x;
    rect->top = y;
    rect->right = x + attributes.width;
    rect->bottom = y + attributes.height;
    return 1;
}

/* The process id comes from _NET_WM_PID; Linux gives a process's main thread the same id. */
int GetWindowThreadProcessId(Window hWnd, int *processId)
{
    Atom type;
    int format;
    unsigned long items, after;
    unsigned char *data = NULL;
    int pid = 0;

    if (processId)
        *processId = 0;
    if (!begin())
        return 0;
    if (XGetWindowProperty(display, hWnd, XInternAtom(display, "_NET_WM_PID", False), 0, 1, False, XA_CARDINAL,
                           &type, &format, &items, &after, &data) == Success
        && data && items == 1 && format == 32)
    {
        pid = (int)*(unsigned long *)data;
    }
    if (data)
        XFree(data);
    end();
    if (processId)
        *processId = pid;
    return pid;
}
