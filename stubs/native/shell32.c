/* Stand-in for the Windows shell32.dll: only SHGetFileInfo (ANSI), enough for the program's
 * local file list and "Look in" combo. Display name = last path component ("/" for the root),
 * type name "File Folder" or "EXT File", icon = a blank 16x16 GDI+ bitmap, which Mono's
 * Icon.FromHandle accepts. SHGFI_SYSICONINDEX returns a dummy image list handle. */
#include <ctype.h>
#include <stdio.h>
#include <string.h>
#include <sys/stat.h>

#define SHGFI_ICON         0x100
#define SHGFI_SYSICONINDEX 0x4000
#define DUMMY_IMAGELIST    ((void *)0x5157)

typedef struct
{
    void *hIcon;
    int iIcon;
    unsigned dwAttributes;
    char szDisplayName[260];
    char szTypeName[80];
} SHFILEINFO;

/* libgdiplus; GDI+ is already started by Mono's System.Drawing when this is called. */
int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, unsigned char *scan0, void **bitmap);

void *SHGetFileInfo(const char *path, unsigned attrs, SHFILEINFO *psfi, unsigned cb, unsigned flags)
{
    struct stat st;
    char buf[4096];
    const char *name;
    const char *dot;
    size_t len;
    int i;

    (void)attrs;
    if (path == NULL || path[0] == '\0')
    {
        return (flags & SHGFI_SYSICONINDEX) ? DUMMY_IMAGELIST : NULL;
    }
    if (psfi == NULL || cb < sizeof(SHFILEINFO) || stat(path, &st) != 0)
    {
        return NULL;
    }
    memset(psfi, 0, sizeof(SHFILEINFO));

    /* last path component, trailing slashes dropped */
    snprintf(buf, sizeof(buf), "%s", path);
    len = strlen(buf);
    while (len > 1 && buf[len - 1] == '/')
    {
        buf[--len] = '\0';
    }
    name = strrchr(buf, '/');
    name = (name == NULL || len == 1) ? buf : name + 1;
    snprintf(psfi->szDisplayName, sizeof(psfi->szDisplayName), "%s", name);

    if (S_ISDIR(st.st_mode))
    {
        snprintf(psfi->szTypeName, sizeof(psfi->szTypeName), "File Folder");
    }
    else
    {
        dot = strrchr(name, '.');
        if (dot == NULL || dot == name || dot[1] == '\0')
        {
            snprintf(psfi->szTypeName, sizeof(psfi->szTypeName), "File");
        }
        else
        {
            snprintf(psfi->szTypeName, sizeof(psfi->szTypeName), "%.70s File", dot + 1);
            for (i = 0; psfi->szTypeName[i] != ' '; i++)
            {
                psfi->szTypeName[i] = (char)toupper((unsigned char)psfi->szTypeName[i]);
            }
        }
    }

    if (flags & SHGFI_ICON)
    {
        if (GdipCreateBitmapFromScan0(16, 16, 0, 0x26200A, NULL, &psfi->hIcon) != 0)
        {
            psfi->hIcon = NULL;
            return NULL;
        }
    }
    return (flags & SHGFI_SYSICONINDEX) ? DUMMY_IMAGELIST : (void *)1;
}
