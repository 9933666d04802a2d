/* Stand-in for the Windows uxtheme.dll: SetWindowTheme as a no-op that returns S_OK (0). */
int SetWindowTheme(void *hWnd, const void *subAppName, const void *subIdList)
{
    (void)hWnd; (void)subAppName; (void)subIdList;
    return 0;
}
