/*
 * Stand-in for the Windows API calls (kernel32, user32, advapi32) that the program P/Invokes and
 * that Mono on Linux does not have. Mapped for Mono by <dllmap dll="i:kernel32.dll"
 * target="libwinapi.so"/> (and user32/advapi32) in BlkRan.exe.config.
 *
 * Only the called functions, doing their work on Linux:
 *   CopyFileExW       copies the file, calls the progress routine, honours pbCancel and the
 *                     routine's PROGRESS_CANCEL answer.
 *   MoveFileExW       the program's only move, MOVEFILE_DELAY_UNTIL_REBOOT: records the pending move
 *                     as a line "source<TAB>destination<TAB>flags" in
 *                     $TMPDIR/PendingFileRenameOperations.txt (/tmp when TMPDIR is unset).
 *   GetLastInputInfo  the time of the last keyboard/mouse input on the X display (MIT-SCREEN-SAVER
 *                     idle time, libXss loaded at run time), else the time this library was loaded;
 *                     in the same milliseconds as Mono's Environment.TickCount.
 *   RegOpenKeyEx/RegFlushKey/RegCloseKey, CloseHandle
 *                     handles for the predefined registry roots; Mono keeps its registry in files
 *                     of its own, so a flush has nothing left to write.
 *   GetVolumeNameForVolumeMountPointW
 *                     "\\?\Volume{...}\" built from the file-system id (statvfs f_fsid) of the
 *                     volume; Linux has no drive letters, so a path from "/" names the root volume.
 *   RegisterHotKey/UnregisterHotKey
 *                     keep the table of registered hot keys (a key taken by another window is
 *                     refused as on Windows; the same id from a new window of a recreated
 *                     handle takes it over); the key press itself is not delivered (no WM_HOTKEY).
 *   GetSystemMenu/EnableMenuItem
 *                     keep the enabled/greyed state of each window's system-menu items; the X
 *                     window manager draws its own title bar, so nothing changes on screen.
 *   FindWindow/SendMessage
 *                     the backup monitor FileBkMon.exe (window class "BackupMonitorClass") is a
 *                     host program that does not run here: FindWindow finds its window and
 *                     SendMessage answers its WM_COPYDATA as the monitor does. Other windows are
 *                     not found.
 * Win32 error codes are left in errno, where Mono reads them for SetLastError = true.
 */
#define _GNU_SOURCE
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <stdio.h>
#include <errno.h>
#include <fcntl.h>
#include <unistd.h>
#include <time.h>
#include <dlfcn.h>
#include <pthread.h>
#include <sys/stat.h>
#include <sys/statvfs.h>

typedef uint16_t WCHAR;

#define ERROR_SUCCESS 0
#define ERROR_FILE_NOT_FOUND 2
#define ERROR_PATH_NOT_FOUND 3
#define ERROR_ACCESS_DENIED 5
#define ERROR_INVALID_HANDLE 6
#define ERROR_NOT_ENOUGH_MEMORY 8
#define ERROR_WRITE_FAULT 29
#define ERROR_READ_FAULT 30
#define ERROR_INVALID_PARAMETER 87
#define ERROR_DISK_FULL 112
#define ERROR_ALREADY_EXISTS 183
#define ERROR_REQUEST_ABORTED 1235

#define CALLBACK_CHUNK_FINISHED 0
#define CALLBACK_STREAM_SWITCH 1
#define PROGRESS_CONTINUE 0
#define PROGRESS_CANCEL 1

#define MOVEFILE_DELAY_UNTIL_REBOOT 0x4

#define WM_COPYDATA 0x004A

#define COPY_CHUNK (64 * 1024)

typedef int32_t (*PROGRESS_ROUTINE)(int64_t TotalFileSize, int64_t TotalBytesTransferred, int64_t StreamSize,
                                    int64_t StreamBytesTransferred, int32_t dwStreamNumber, int32_t dwCallbackReason,
                                    void *hSourceFile, void *hDestinationFile, void *lpData);

typedef struct
{
    uintptr_t dwData;
    uint32_t cbData;
    void *lpData;
} COPYDATASTRUCT;

static pthread_mutex_t g_Lock = PTHREAD_MUTEX_INITIALIZER;

/* ---------------------------------------------------------------- strings and errors */

static int Fail(int dwError)
{
    errno = dwError;
    return 0;
}

static int Win32FromErrno(int e)
{
    switch (e)
    {
    case ENOENT: return ERROR_FILE_NOT_FOUND;
    case ENOTDIR: return ERROR_PATH_NOT_FOUND;
    case EACCES:
    case EPERM:
    case EROFS: return ERROR_ACCESS_DENIED;
    case EEXIST: return ERROR_ALREADY_EXISTS;
    case ENOSPC: return ERROR_DISK_FULL;
    case ENOMEM: return ERROR_NOT_ENOUGH_MEMORY;
    default: return ERROR_INVALID_PARAMETER;
    }
}

/* UTF-16 to UTF-8; with bPath, backslashes become slashes. The result is malloc'ed. */
static char *ToUtf8(const WCHAR *w, int bPath)
{
    size_t n = 0;
    while (w[n] != 0)
        n++;
    char *s = malloc(n * 3 + 1);
    if (s == NULL)
        return NULL;
    char *p = s;
    for (size_t i = 0; i < n; i++)
    {
        uint32_t c = w[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && w[i + 1] >= 0xDC00 && w[i + 1] < 0xE000)
        {
            c = 0x10000 + ((c - 0xD800) << 10) + (w[i + 1] - 0xDC00);
            i++;
        }
        if (bPath && c == '\\')
            c = '/';
        if (c < 0x80)
            *p++ = (char)c;
        else if (c < 0x800)
        {
            *p++ = (char)(0xC0 | (c >> 6));
            *p++ = (char)(0x80 | (c & 0x3F));
        }
        else if (c < 0x10000)
        {
            *p++ = (char)(0xE0 | (c >> 12));
            *p++ = (char)(0x80 | ((c >> 6) & 0x3F));
            *p++ = (char)(0x80 | (c & 0x3F));
        }
        else
        {
            *p++ = (char)(0xF0 | (c >> 18));
            *p++ = (char)(0x80 | ((c >> 12) & 0x3F));
            *p++ = (char)(0x80 | ((c >> 6) & 0x3F));
            *p++ = (char)(0x80 | (c & 0x3F));
        }
    }
    *p = 0;
    return s;
}

static int WEqualAscii(const WCHAR *w, const char *a)
{
    size_t i = 0;
    for (; a[i] != 0; i++)
        if (w[i] != (unsigned char)a[i])
            return 0;
    return w[i] == 0;
}

/* ---------------------------------------------------------------- kernel32: files */

/* Copies szSrc to szDst; 1 on success, else 0 with the Win32 error in errno. */
static int CopyPath(const char *szSrc, const char *szDst, PROGRESS_ROUTINE lpProgressRoutine, void *lpData,
                    int32_t *pbCancel)
{
    int fdIn = open(szSrc, O_RDONLY);
    if (fdIn < 0)
        return Fail(Win32FromErrno(errno));
    struct stat st;
    if (fstat(fdIn, &st) != 0 || S_ISDIR(st.st_mode))
    {
        close(fdIn);
        return Fail(ERROR_ACCESS_DENIED);
    }
    int fdOut = open(szDst, O_WRONLY | O_CREAT | O_TRUNC, st.st_mode & 0777);
    if (fdOut < 0)
    {
        int dwError = Win32FromErrno(errno);
        close(fdIn);
        return Fail(dwError);
    }

    int64_t llTotal = st.st_size, llDone = 0;
    int dwResult = PROGRESS_CONTINUE;
    int dwError = ERROR_SUCCESS;
    char *pBuffer = malloc(COPY_CHUNK);
    if (pBuffer == NULL)
        dwError = ERROR_NOT_ENOUGH_MEMORY;

    /* As CopyFileEx does: one stream-switch call before the first byte, then one call per chunk. */
    if (dwError == ERROR_SUCCESS && lpProgressRoutine != NULL)
        dwResult = lpProgressRoutine(llTotal, 0, llTotal, 0, 1, CALLBACK_STREAM_SWITCH,
                                     (void *)(intptr_t)fdIn, (void *)(intptr_t)fdOut, lpData);
    while (dwError == ERROR_SUCCESS)
    {
        if (dwResult == PROGRESS_CANCEL || (pbCancel != NULL && *pbCancel != 0))
        {
            dwError = ERROR_REQUEST_ABORTED;
            break;
        }
        if (llDone >= llTotal)
            break;
        ssize_t nRead = read(fdIn, pBuffer, COPY_CHUNK);
        if (nRead < 0)
        {
            dwError = ERROR_READ_FAULT;
            break;
        }
        if (nRead == 0)
            break;
        for (ssize_t nOff = 0; nOff < nRead;)
        {
            ssize_t nWritten = write(fdOut, pBuffer + nOff, nRead - nOff);
            if (nWritten <= 0)
            {
                dwError = (errno == ENOSPC) ? ERROR_DISK_FULL : ERROR_WRITE_FAULT;
                break;
            }
            nOff += nWritten;
        }
        llDone += nRead;
        if (dwError == ERROR_SUCCESS && lpProgressRoutine != NULL)
            dwResult = lpProgressRoutine(llTotal, llDone, llTotal, llDone, 1, CALLBACK_CHUNK_FINISHED,
                                         (void *)(intptr_t)fdIn, (void *)(intptr_t)fdOut, lpData);
    }
    free(pBuffer);

    if (dwError == ERROR_SUCCESS)
    {
        /* CopyFile keeps the source's last-write time. */
        struct timespec aTimes[2] = { st.st_atim, st.st_mtim };
        futimens(fdOut, aTimes);
    }
    close(fdIn);
    if (close(fdOut) != 0 && dwError == ERROR_SUCCESS)
        dwError = ERROR_WRITE_FAULT;
    /* A failed or cancelled copy removes the partial file. */
    if (dwError != ERROR_SUCCESS)
    {
        unlink(szDst);
        return Fail(dwError);
    }
    return 1;
}

int CopyFileExW(const WCHAR *lpExistingFileName, const WCHAR *lpNewFileName, PROGRESS_ROUTINE lpProgressRoutine,
                void *lpData, int32_t *pbCancel, int32_t dwCopyFlags)
{
    if (lpExistingFileName == NULL || lpNewFileName == NULL)
        return Fail(ERROR_INVALID_PARAMETER);
    char *szSrc = ToUtf8(lpExistingFileName, 1);
    char *szDst = ToUtf8(lpNewFileName, 1);
    int bRet = 0;
    if (szSrc == NULL || szDst == NULL)
        errno = ERROR_NOT_ENOUGH_MEMORY;
    else
        bRet = CopyPath(szSrc, szDst, lpProgressRoutine, lpData, pbCancel);
    int dwError = errno;
    free(szSrc);
    free(szDst);
    errno = dwError;
    return bRet;
}

/* Pending moves go where a reboot step can find them: $TMPDIR or /tmp. */
static int RecordPendingMove(const char *szSrc, const char *szDst, uint32_t dwFlags)
{
    const char *szDir = getenv("TMPDIR");
    if (szDir == NULL || szDir[0] == 0)
        szDir = "/tmp";
    char szFile[4096];
    snprintf(szFile, sizeof(szFile), "%s/PendingFileRenameOperations.txt", szDir);
    pthread_mutex_lock(&g_Lock);
    FILE *f = fopen(szFile, "a");
    int bRet = 0;
    if (f != NULL)
    {
        bRet = fprintf(f, "%s\t%s\t%u\n", szSrc, szDst, dwFlags) > 0;
        if (fclose(f) != 0)
            bRet = 0;
    }
    pthread_mutex_unlock(&g_Lock);
    return bRet ? 1 : Fail(ERROR_ACCESS_DENIED);
}

int MoveFileExW(const WCHAR *lpExistingFileName, const WCHAR *lpNewFileName, uint32_t dwFlags)
{
    if (lpExistingFileName == NULL || lpNewFileName == NULL || !(dwFlags & MOVEFILE_DELAY_UNTIL_REBOOT))
        return Fail(ERROR_INVALID_PARAMETER);
    char *szSrc = ToUtf8(lpExistingFileName, 1);
    char *szDst = ToUtf8(lpNewFileName, 1);
    int bRet = 0;
    struct stat st;
    if (szSrc == NULL || szDst == NULL)
        errno = ERROR_NOT_ENOUGH_MEMORY;
    else if (lstat(szSrc, &st) != 0)
        errno = Win32FromErrno(errno);
    else
        bRet = RecordPendingMove(szSrc, szDst, dwFlags);
    int dwError = errno;
    free(szSrc);
    free(szDst);
    errno = dwError;
    return bRet;
}

/* Writes "\\?\Volume{GUID}\" for the volume holding lpszVolumeMountPoint. */
int GetVolumeNameForVolumeMountPointW(const WCHAR *lpszVolumeMountPoint, WCHAR *lpszVolumeName, uint32_t cchBufferLength)
{
    if (lpszVolumeMountPoint == NULL || lpszVolumeName == NULL)
        return Fail(ERROR_INVALID_PARAMETER);
    char *szPath = ToUtf8(lpszVolumeMountPoint, 1);
    if (szPath == NULL)
        return Fail(ERROR_NOT_ENOUGH_MEMORY);
    struct statvfs sv;
    int nRet = statvfs(szPath[0] == '/' ? "/" : szPath, &sv);
    free(szPath);
    if (nRet != 0)
        return Fail(Win32FromErrno(errno));
    unsigned long long ullId = (unsigned long long)sv.f_fsid;
    char szName[64];
    int nLen = snprintf(szName, sizeof(szName), "\\\\?\\Volume{%08llx-%04llx-%04llx-0000-000000000000}\\",
                        ullId & 0xFFFFFFFFull, (ullId >> 32) & 0xFFFF, (ullId >> 48) & 0xFFFF);
    if ((uint32_t)nLen + 1 > cchBufferLength)
        return Fail(206); /* ERROR_FILENAME_EXCED_RANGE */
    for (int i = 0; i <= nLen; i++)
        lpszVolumeName[i] = (WCHAR)(unsigned char)szName[i];
    return 1;
}

/* ---------------------------------------------------------------- handles, advapi32 registry */

#define MAX_HANDLES 256
#define HANDLE_BASE 0x1000
static int g_bHandleUsed[MAX_HANDLES];

static uintptr_t NewHandle(void)
{
    uintptr_t h = 0;
    pthread_mutex_lock(&g_Lock);
    for (int i = 0; i < MAX_HANDLES; i++)
    {
        if (!g_bHandleUsed[i])
        {
            g_bHandleUsed[i] = 1;
            h = HANDLE_BASE + i;
            break;
        }
    }
    pthread_mutex_unlock(&g_Lock);
    return h;
}

static int IsHandle(uintptr_t h)
{
    return h >= HANDLE_BASE && h < HANDLE_BASE + MAX_HANDLES && g_bHandleUsed[h - HANDLE_BASE];
}

static int FreeHandle(uintptr_t h)
{
    int bRet = 0;
    pthread_mutex_lock(&g_Lock);
    if (IsHandle(h))
    {
        g_bHandleUsed[h - HANDLE_BASE] = 0;
        bRet = 1;
    }
    pthread_mutex_unlock(&g_Lock);
    return bRet;
}

int CloseHandle(void *hObject)
{
    return FreeHandle((uintptr_t)hObject) ? 1 : Fail(ERROR_INVALID_HANDLE);
}

/* hKey is one of the predefined roots (RegistryHive values 0x80000000 .. 0x80000006). The import
   is CharSet.Auto, which binds the ANSI (UTF-8) name RegOpenKeyExA here. */
int32_t RegOpenKeyExA(int32_t hKey, const char *lpSubKey, uint32_t ulOptions, int32_t samDesired, uintptr_t *phkResult)
{
    uint32_t uRoot = (uint32_t)hKey;
    (void)ulOptions;
    (void)samDesired;
    if (phkResult == NULL || lpSubKey == NULL)
        return ERROR_INVALID_PARAMETER;
    if (uRoot < 0x80000000u || uRoot > 0x80000006u)
        return ERROR_INVALID_HANDLE;
    *phkResult = NewHandle();
    return *phkResult != 0 ? ERROR_SUCCESS : ERROR_NOT_ENOUGH_MEMORY;
}

int32_t RegFlushKey(uintptr_t hKey)
{
    return IsHandle(hKey) ? ERROR_SUCCESS : ERROR_INVALID_HANDLE;
}

int32_t RegCloseKey(uintptr_t hKey)
{
    return FreeHandle(hKey) ? ERROR_SUCCESS : ERROR_INVALID_HANDLE;
}

/* ---------------------------------------------------------------- user32: last input */

typedef struct
{
    uint32_t cbSize;
    uint32_t dwTime;
} LASTINPUTINFO;

typedef struct
{
    unsigned long window;
    int state;
    int kind;
    unsigned long til_or_since;
    unsigned long idle;
    unsigned long eventMask;
} XSS_INFO;

static uint32_t g_dwLoadTick;
static void *g_pDisplay;
static int g_bXTried;
static void *(*g_XOpenDisplay)(const char *);
static unsigned long (*g_XDefaultRootWindow)(void *);
static int (*g_XssQueryExtension)(void *, int *, int *);
static void *(*g_XssAllocInfo)(void);
static int (*g_XssQueryInfo)(void *, unsigned long, void *);

/* Milliseconds on the clock Environment.TickCount reads here (CLOCK_MONOTONIC). */
static uint32_t TickCount(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return (uint32_t)((uint64_t)ts.tv_sec * 1000 + ts.tv_nsec / 1000000);
}

__attribute__((constructor)) static void OnLoad(void)
{
    g_dwLoadTick = TickCount();
}

/* Opens the X display once, when libX11 and libXss are there and the server has the extension. */
static void OpenX(void)
{
    g_bXTried = 1;
    void *hX11 = dlopen("libX11.so.6", RTLD_LAZY);
    void *hXss = dlopen("libXss.so.1", RTLD_LAZY);
    if (hX11 == NULL || hXss == NULL)
        return;
    g_XOpenDisplay = (void *(*)(const char *))dlsym(hX11, "XOpenDisplay");
    g_XDefaultRootWindow = (unsigned long (*)(void *))dlsym(hX11, "XDefaultRootWindow");
    g_XssQueryExtension = (int (*)(void *, int *, int *))dlsym(hXss, "XScreenSaverQueryExtension");
    g_XssAllocInfo = (void *(*)(void))dlsym(hXss, "XScreenSaverAllocInfo");
    g_XssQueryInfo = (int (*)(void *, unsigned long, void *))dlsym(hXss, "XScreenSaverQueryInfo");
    if (!g_XOpenDisplay || !g_XDefaultRootWindow || !g_XssQueryExtension || !g_XssAllocInfo || !g_XssQueryInfo)
        return;
    void *pDisplay = g_XOpenDisplay(NULL);
    int nEvent, nError;
    if (pDisplay != NULL && g_XssQueryExtension(pDisplay, &nEvent, &nError))
        g_pDisplay = pDisplay;
}

int GetLastInputInfo(LASTINPUTINFO *plii)
{
    if (plii == NULL || plii->cbSize != sizeof(LASTINPUTINFO))
        return Fail(ERROR_INVALID_PARAMETER);
    uint32_t dwTime = g_dwLoadTick;
    pthread_mutex_lock(&g_Lock);
    if (!g_bXTried)
        OpenX();
    if (g_pDisplay != NULL)
    {
        XSS_INFO *pInfo = g_XssAllocInfo();
        if (pInfo != NULL && g_XssQueryInfo(g_pDisplay, g_XDefaultRootWindow(g_pDisplay), pInfo))
            dwTime = TickCount() - (uint32_t)pInfo->idle;
        free(pInfo);
    }
    pthread_mutex_unlock(&g_Lock);
    plii->dwTime = dwTime;
    return 1;
}

/* ---------------------------------------------------------------- user32: hot keys, system menu */

#define MAX_HOTKEYS 64
#define ERROR_HOTKEY_ALREADY_REGISTERED 1409
#define ERROR_HOTKEY_NOT_REGISTERED 1419

typedef struct
{
    void *hWnd;
    int id;
    uint32_t fsModifiers;
    uint32_t vk;
} HOTKEY;

static HOTKEY g_HotKeys[MAX_HOTKEYS];
static int g_HotKeyCount;

int RegisterHotKey(void *hWnd, int id, uint32_t fsModifiers, uint32_t vk)
{
    int bRet = 0, dwError = ERROR_NOT_ENOUGH_MEMORY;
    pthread_mutex_lock(&g_Lock);
    int i;
    /* The system frees the hot keys of a destroyed window. A form's window is destroyed and made anew
       whenever its handle is recreated (e.g. ShowInTaskbar changed), which this table does not
       see; so the same id registered from another window takes the key over. */
    for (i = 0; i < g_HotKeyCount; i++)
        if ((g_HotKeys[i].fsModifiers & 0xF) == (fsModifiers & 0xF) && g_HotKeys[i].vk == vk && g_HotKeys[i].id != id)
            break;
    if (i < g_HotKeyCount)
        dwError = ERROR_HOTKEY_ALREADY_REGISTERED;
    else if (g_HotKeyCount < MAX_HOTKEYS)
    {
        /* The same window and id registered again takes the new key; an entry of the key with
           this id (an earlier window) is taken over. */
        for (i = 0; i < g_HotKeyCount; i++)
            if (g_HotKeys[i].id == id && (g_HotKeys[i].hWnd == hWnd
                || ((g_HotKeys[i].fsModifiers & 0xF) == (fsModifiers & 0xF) && g_HotKeys[i].vk == vk)))
                break;
        if (i == g_HotKeyCount)
            g_HotKeyCount++;
        g_HotKeys[i].hWnd = hWnd;
        g_HotKeys[i].id = id;
        g_HotKeys[i].fsModifiers = fsModifiers;
        g_HotKeys[i].vk = vk;
        bRet = 1;
    }
    pthread_mutex_unlock(&g_Lock);
    return bRet ? 1 : Fail(dwError);
}

int UnregisterHotKey(void *hWnd, int id)
{
    int bRet = 0;
    pthread_mutex_lock(&g_Lock);
    for (int i = 0; i < g_HotKeyCount; i++)
    {
        if (g_HotKeys[i].hWnd == hWnd && g_HotKeys[i].id == id)
        {
            g_HotKeys[i] = g_HotKeys[--g_HotKeyCount];
            bRet = 1;
            break;
        }
    }
    pthread_mutex_unlock(&g_Lock);
    return bRet ? 1 : Fail(ERROR_HOTKEY_NOT_REGISTERED);
}

#define MAX_MENU_ITEMS 64
#define MF_GRAYED 0x1
#define MF_DISABLED 0x2
#define MF_BYPOSITION 0x400

/* The system menu of a window is named by the window handle; each entry is one item's state. */
typedef struct
{
    void *hMenu;
    uint32_t uItem;
    uint32_t uState;
} MENU_ITEM;

static MENU_ITEM g_MenuItems[MAX_MENU_ITEMS];
static int g_MenuItemCount;

void *GetSystemMenu(void *hWnd, int bRevert)
{
    if (hWnd == NULL)
        return NULL;
    pthread_mutex_lock(&g_Lock);
    /* bRevert puts the menu back to its default: every item enabled. */
    for (int i = 0; bRevert && i < g_MenuItemCount;)
    {
        if (g_MenuItems[i].hMenu == hWnd)
            g_MenuItems[i] = g_MenuItems[--g_MenuItemCount];
        else
            i++;
    }
    pthread_mutex_unlock(&g_Lock);
    return bRevert ? NULL : hWnd;
}

/* Returns the item's previous state (MF_ENABLED 0, MF_GRAYED, MF_DISABLED), or -1. */
int EnableMenuItem(void *hMenu, uint32_t uIDEnableItem, uint32_t uEnable)
{
    if (hMenu == NULL || (uEnable & MF_BYPOSITION))
        return -1;
    int nPrevious = -1;
    pthread_mutex_lock(&g_Lock);
    int i;
    for (i = 0; i < g_MenuItemCount; i++)
        if (g_MenuItems[i].hMenu == hMenu && g_MenuItems[i].uItem == uIDEnableItem)
            break;
    if (i < g_MenuItemCount)
        nPrevious = (int)g_MenuItems[i].uState;
    else if (g_MenuItemCount < MAX_MENU_ITEMS)
    {
        nPrevious = 0;
        g_MenuItems[i].hMenu = hMenu;
        g_MenuItems[i].uItem = uIDEnableItem;
        g_MenuItemCount++;
    }
    if (nPrevious >= 0)
        g_MenuItems[i].uState = uEnable & (MF_GRAYED | MF_DISABLED);
    pthread_mutex_unlock(&g_Lock);
    return nPrevious;
}

/* ---------------------------------------------------------------- user32: backup monitor window */

/* The monitor's window, found by its class or its title (the program passes the class name as
   the title). */
#define BACKUP_MONITOR_HWND ((void *)(uintptr_t)0x00B4C0)
static const char *g_szMonitorClass = "BackupMonitorClass";

void *FindWindowW(const WCHAR *lpClassName, const WCHAR *lpWindowName)
{
    if ((lpClassName != NULL && WEqualAscii(lpClassName, g_szMonitorClass)) ||
        (lpWindowName != NULL && WEqualAscii(lpWindowName, g_szMonitorClass)))
        return BACKUP_MONITOR_HWND;
    errno = ERROR_FILE_NOT_FOUND;
    return NULL;
}

/* The monitor takes its policy set and the main window handle through WM_COPYDATA and answers
   TRUE; every other message (such as its quit message 1029) answers 0. A window that does not
   exist answers 0 with ERROR_INVALID_WINDOW_HANDLE. */
intptr_t SendMessageW(void *hWnd, uint32_t Msg, uintptr_t wParam, intptr_t lParam)
{
    (void)wParam;
    if (hWnd != BACKUP_MONITOR_HWND)
    {
        errno = 1400;
        return 0;
    }
    if (Msg == WM_COPYDATA)
    {
        const COPYDATASTRUCT *pData = (const COPYDATASTRUCT *)lParam;
        return (pData != NULL && (pData->cbData == 0 || pData->lpData != NULL)) ? 1 : 0;
    }
    return 0;
}
