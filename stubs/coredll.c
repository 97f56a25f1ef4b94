/*
 * Stand-in for the device's coredll (the Windows CE system library), for the project's own
 * DllImports: SystemParametersInfo (MyDeviceHardID), SHGetFileInfo and DestroyIcon (UnmanagedIcons).
 * Built with gcc as libcoredll.so and libCoredll.so beside each program and test.
 */
#include <dlfcn.h>
#include <stdint.h>
#include <string.h>
#include <unistd.h>

#define SPI_GETOEMINFO 0x102
#define SHGFI_ICON 0x100
#define PixelFormat32bppARGB 0x26200A

/* SPI_GETOEMINFO: the buffer's first four bytes give its size; the OEM text (this machine's
   name) is written over it as NUL-terminated UTF-16. */
int SystemParametersInfo(int action, int param, unsigned char *buffer, int winIni)
{
    char name[256];
    int32_t size;
    int i;

    if (action != SPI_GETOEMINFO || buffer == NULL || gethostname(name, sizeof name) != 0)
        return 0;
    name[sizeof name - 1] = '\0';
    memcpy(&size, buffer, sizeof size);
    memset(buffer, 0, size);
    for (i = 0; name[i] != '\0' && 2 * i + 3 < size; i++)
        buffer[2 * i] = (unsigned char)name[i];
    return 1;
}

/* Under Mono an HICON is a GDI+ bitmap: SHGFI_ICON hands back a blank 16x16 one for a file that
   exists (Mono passes the path as UTF-8), and fails as the device does for one that doesn't. */
void *SHGetFileInfo(const char *path, int attributes, void **info, int infoSize, int flags)
{
    typedef int (*CreateBitmap)(int, int, int, int, void *, void **);
    void *gdiplus = dlopen("libgdiplus.so.0", RTLD_LAZY);
    CreateBitmap create = gdiplus ? (CreateBitmap)dlsym(gdiplus, "GdipCreateBitmapFromScan0") : NULL;

    memset(info, 0, infoSize);
    if (!(flags & SHGFI_ICON) || access(path, F_OK) != 0 || create == NULL
        || create(16, 16, 0, PixelFormat32bppARGB, NULL, info) != 0)
        return NULL;
    return (void *)1;
}

/* Frees the GDI+ bitmap that SHGetFileInfo handed back. */
int DestroyIcon(void *icon)
{
    typedef int (*DisposeImage)(void *);
    void *gdiplus = dlopen("libgdiplus.so.0", RTLD_LAZY);
    DisposeImage dispose = gdiplus ? (DisposeImage)dlsym(gdiplus, "GdipDisposeImage") : NULL;

    return dispose != NULL && dispose(icon) == 0;
}
