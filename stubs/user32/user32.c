/*
 * Stand-in for the two USER32.DLL calls of RP60Tool that Mono lacks (GetSystemMenu, AppendMenu).
 * X11 has no system menu: both do nothing and report success. Built as libUSER32.DLL.so by
 * test.sh and run.sh; Mono finds it through LD_LIBRARY_PATH.
 */
#include <stdint.h>

void *GetSystemMenu(void *hWnd, uint32_t bRevert)
{
    (void)hWnd;
    (void)bRevert;
    return (void *)1;
}

int AppendMenu(void *hMenu, uint32_t uFlags, uint32_t uIDNewItem, const void *lpNewItem)
{
    (void)hMenu;
    (void)uFlags;
    (void)uIDNewItem;
    (void)lpNewItem;
    return 1;
}
