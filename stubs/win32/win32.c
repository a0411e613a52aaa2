/*
 * Stand-in for two Windows system libraries (kernel32.dll, user32.dll) that
 * are not ours and do not exist on Linux. Mono maps the program's P/Invokes
 * here through <dllmap> lines in the exe's .config file.
 *
 * Each function answers as Windows does when the process has no parent
 * console and no window with the asked-for class or title exists.
 *
 * Build: gcc -shared -fPIC -O2 -o libwin32stub.so win32.c
 */
#include <stddef.h>
#include <stdint.h>

/* kernel32: BOOL AttachConsole(DWORD dwProcessId) -> FALSE, no parent console */
int AttachConsole(int dwProcessId)
{
    (void)dwProcessId;
    return 0;
}

/* user32: HWND FindWindow(LPCTSTR lpClassName, LPCTSTR lpWindowName) -> NULL,
 * no such window. Plain, A and W names, whichever the runtime asks for. */
void *FindWindow(const void *lpClassName, const void *lpWindowName)
{
    (void)lpClassName;
    (void)lpWindowName;
    return NULL;
}

void *FindWindowA(const void *lpClassName, const void *lpWindowName)
{
    return FindWindow(lpClassName, lpWindowName);
}

void *FindWindowW(const void *lpClassName, const void *lpWindowName)
{
    return FindWindow(lpClassName, lpWindowName);
}

/* user32: BOOL PostMessage(HWND, UINT, WPARAM, LPARAM) -> FALSE, no window
 * to post to. Plain, A and W names as above. */
int PostMessage(void *hWnd, unsigned int Msg, intptr_t wParam, intptr_t lParam)
{
    (void)hWnd;
    (void)Msg;
    (void)wParam;
    (void)lParam;
    return 0;
}

int PostMessageA(void *hWnd, unsigned int Msg, intptr_t wParam, intptr_t lParam)
{
    return PostMessage(hWnd, Msg, wParam, lParam);
}

int PostMessageW(void *hWnd, unsigned int Msg, intptr_t wParam, intptr_t lParam)
{
    return PostMessage(hWnd, Msg, wParam, lParam);
}
