/* Stand-in for the Windows User32.dll (built as libUser32.so, found before Mono's own
 * libMonoSupportW): SendMessage, SetForegroundWindow and DestroyIcon as harmless no-ops. */
#include <stdint.h>

intptr_t SendMessage(void *hWnd, unsigned msg, uintptr_t wParam, intptr_t lParam)
{
    (void)hWnd; (void)msg; (void)wParam; (void)lParam;
    return 0;
}

int SetForegroundWindow(void *hWnd)
{
    (void)hWnd;
    return 1;
}

int DestroyIcon(void *hIcon)
{
    (void)hIcon;
    return 1;
}
