/* Stand-in for Windows' user32: this process owns one top-level window whose state is kept plainly; other handles are unknown. */
#include <stdint.h>
#include <unistd.h>

typedef struct { int Left, Top, Right, Bottom; } RECT;
typedef int (*WNDENUMPROC)(intptr_t hwnd, intptr_t lparam);

#define GAME_WND ((intptr_t)0x10001)
static RECT rect = { 0, 0, 1280, 720 };
static int show_cmd = 1, enabled = 1, focused = 0;

int EnumWindows(WNDENUMPROC proc, intptr_t lparam) { if (proc) proc(GAME_WND, lparam); return 1; }

unsigned int GetWindowThreadProcessId(intptr_t hwnd, unsigned int *pid)
{
    if (hwnd != GAME_WND) { if (pid) *pid = 0; return 0; }
    if (pid) *pid = (unsigned int)getpid();
    return 1;
}

int ShowWindow(intptr_t hwnd, int cmd) { int was = show_cmd != 0; if (hwnd != GAME_WND) return 0; show_cmd = cmd; return was; }
int GetWindowRect(intptr_t hwnd, RECT *r) { if (hwnd != GAME_WND || !r) return 0; *r = rect; return 1; }
int MoveWindow(intptr_t hwnd, int x, int y, int w, int h, int repaint)
{
    if (hwnd != GAME_WND) return 0;
    rect.Left = x; rect.Top = y; rect.Right = x + w; rect.Bottom = y + h;
    return 1;
}
int UpdateWindow(intptr_t hwnd) { return hwnd == GAME_WND; }
int EnableWindow(intptr_t hwnd, int enable) { int was = !enabled; if (hwnd == GAME_WND) enabled = enable; return was; }
intptr_t SetFocus(intptr_t hwnd) { intptr_t was = focused ? GAME_WND : 0; focused = hwnd == GAME_WND; return was; }

/* No launcher window exists here, so a message to any other window is not delivered. */
intptr_t SendMessageA(intptr_t hwnd, unsigned int msg, intptr_t wparam, void *lparam) { return 0; }
