/*
 * Stand-in for FIntDrv.dll, the user-mode interface of the vendor's file-system filter driver
 * (the driver itself is not part of this project and does not exist on Linux).
 * Mapped for Mono by <dllmap dll="FIntDrv.dll" target="libFIntDrv.so"/> in BlkRan.exe.config.
 *
 * Only the exports that clsElbenor reaches are here. The driver's policy entries are kept in
 * this process's memory: what Flt_AFP_AddEntry adds can be enumerated, read back by index or by
 * name, started/stopped and deleted by id. Nothing is enforced on the file system.
 * Strings arrive as UTF-16 (CharSet.Unicode); C# bool arrives as a 4-byte BOOL.
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <stdio.h>
#include <pthread.h>

typedef uint16_t WCHAR;

#define MAX_SESSIONS 64
/* clsElbenor hands in StringBuilders of 8192 characters. */
#define ENTRY_BUFFER_CHARS 8192

typedef struct
{
    int id;
    uint32_t dwOperation;
    WCHAR *szFileInc;
    WCHAR *szFileExc;
    WCHAR *szProcInc;
    WCHAR *szProcExc;
    uint32_t iActive;
} AFP_ENTRY;

typedef struct
{
    int iAllowOrDisallow;
    int iSignatureOrProcess;
    WCHAR *szValue;
} RANSOM_INFO;

static pthread_mutex_t g_Lock = PTHREAD_MUTEX_INITIALIZER;

static int g_Sessions[MAX_SESSIONS];
static int g_NextSession = 1;

static AFP_ENTRY *g_Entries = NULL;
static int g_EntryCount = 0;
static int g_NextEntryId = 1;

static WCHAR *g_Password = NULL;

static RANSOM_INFO *g_RansomInfo = NULL;
static int g_RansomInfoCount = 0;

/* Popup settings from InitializeCallbackString: the three modes and the 14 texts. */
static int g_dwStack = 0, g_dwShowMethod = 0, g_dwKillProcess = 0;
static WCHAR *g_CallbackStrings[14];

static int g_bAllowBackupFolder = 0;
static void *g_hMainAppWnd = NULL;

static const WCHAR g_szEmpty[1] = { 0 };

static size_t WLen(const WCHAR *s)
{
    size_t n = 0;
    if (s == NULL)
        return 0;
    while (s[n] != 0)
        n++;
    return n;
}

static WCHAR *WDup(const WCHAR *s)
{
    size_t n = WLen(s);
    WCHAR *p = malloc((n + 1) * sizeof(WCHAR));
    if (p == NULL)
        return NULL;
    if (n > 0)
        memcpy(p, s, n * sizeof(WCHAR));
    p[n] = 0;
    return p;
}

static WCHAR WLower(WCHAR c)
{
    return (c >= 'A' && c <= 'Z') ? (WCHAR)(c + 32) : c;
}

/* Paths and process names compare without case, as the driver compares them. */
static int WEqualNoCase(const WCHAR *a, const WCHAR *b)
{
    if (a == NULL)
        a = g_szEmpty;
    if (b == NULL)
        b = g_szEmpty;
    size_t na = WLen(a), nb = WLen(b);
    if (na != nb)
        return 0;
    for (size_t i = 0; i < na; i++)
        if (WLower(a[i]) != WLower(b[i]))
            return 0;
    return 1;
}

static void WCopyOut(WCHAR *pDest, const WCHAR *pSrc)
{
    if (pDest == NULL)
        return;
    size_t n = WLen(pSrc);
    if (n > ENTRY_BUFFER_CHARS - 1)
        n = ENTRY_BUFFER_CHARS - 1;
    if (n > 0)
        memcpy(pDest, pSrc, n * sizeof(WCHAR));
    pDest[n] = 0;
}

/* Printable form of a UTF-16 string (non-ASCII shown as '?'), for DisplayRansomInformation. */
static void WPrint(FILE *f, const WCHAR *s)
{
    for (size_t i = 0; i < WLen(s); i++)
        fputc(s[i] < 128 ? (int)s[i] : '?', f);
}

static int IsSession(int lpSession)
{
    if (lpSession <= 0)
        return 0;
    for (int i = 0; i < MAX_SESSIONS; i++)
        if (g_Sessions[i] == lpSession)
            return 1;
    return 0;
}

static int FindEntry(int id)
{
    for (int i = 0; i < g_EntryCount; i++)
        if (g_Entries[i].id == id)
            return i;
    return -1;
}

/* Returns a new session number (> 0), or -1 when all session slots are taken. */
int Flt_AFP_initialize(void)
{
    int iSession = -1;
    pthread_mutex_lock(&g_Lock);
    for (int i = 0; i < MAX_SESSIONS; i++)
    {
        if (g_Sessions[i] == 0)
        {
            iSession = g_NextSession++;
            g_Sessions[i] = iSession;
            break;
        }
    }
    pthread_mutex_unlock(&g_Lock);
    return iSession;
}

/* Closes the session. The entries stay, as they stay in the driver. */
void Flt_AFP_Terminate(int lpSession)
{
    pthread_mutex_lock(&g_Lock);
    for (int i = 0; i < MAX_SESSIONS; i++)
        if (lpSession > 0 && g_Sessions[i] == lpSession)
            g_Sessions[i] = 0;
    pthread_mutex_unlock(&g_Lock);
}

int Flt_AFP_ChangePassword(int lpSession, const WCHAR *szPassword)
{
    int bRet = 0;
    pthread_mutex_lock(&g_Lock);
    if (IsSession(lpSession) && szPassword != NULL)
    {
        WCHAR *p = WDup(szPassword);
        if (p != NULL)
        {
            free(g_Password);
            g_Password = p;
            bRet = 1;
        }
    }
    pthread_mutex_unlock(&g_Lock);
    return bRet;
}

/* The driver writes its entries to its registry key here; this stand-in keeps them only in the
   process, so there is nothing further to write. */
void Flt_AFP_SaveToRegistry(int lpSession)
{
    (void)lpSession;
}

/* Returns the new entry's id (>= 0), or -1 for a bad session or missing include list. */
int Flt_AFP_AddEntry(int lpSession, uint32_t dwOperation, const WCHAR *sFileInc, const WCHAR *sFileExc,
                     const WCHAR *sProcInc, const WCHAR *sProcExc, uint32_t iActive, int isSaveToRegistry)
{
    int nRet = -1;
    (void)isSaveToRegistry;
    pthread_mutex_lock(&g_Lock);
    if (IsSession(lpSession) && WLen(sFileInc) > 0)
    {
        AFP_ENTRY *pNew = realloc(g_Entries, (g_EntryCount + 1) * sizeof(AFP_ENTRY));
        if (pNew != NULL)
        {
            g_Entries = pNew;
            AFP_ENTRY *e = &g_Entries[g_EntryCount];
            e->id = g_NextEntryId++;
            e->dwOperation = dwOperation;
            e->szFileInc = WDup(sFileInc);
            e->szFileExc = WDup(sFileExc);
            e->szProcInc = WDup(sProcInc);
            e->szProcExc = WDup(sProcExc);
            e->iActive = iActive;
            g_EntryCount++;
            nRet = e->id;
        }
    }
    pthread_mutex_unlock(&g_Lock);
    return nRet;
}

/* Number of entries (read by index 0 .. count-1), or -1 for a bad session. */
int Flt_AFP_EnumEntry(int lpSession)
{
    int nRet;
    pthread_mutex_lock(&g_Lock);
    nRet = IsSession(lpSession) ? g_EntryCount : -1;
    pthread_mutex_unlock(&g_Lock);
    return nRet;
}

/* Removes the entry with this id; later entries move down one index. 0 on success, -1 otherwise. */
int Flt_AFP_DeleteEntry(int lpSession, int idxEntryId)
{
    int nRet = -1;
    pthread_mutex_lock(&g_Lock);
    int i = IsSession(lpSession) ? FindEntry(idxEntryId) : -1;
    if (i >= 0)
    {
        AFP_ENTRY *e = &g_Entries[i];
        free(e->szFileInc);
        free(e->szFileExc);
        free(e->szProcInc);
        free(e->szProcExc);
        memmove(&g_Entries[i], &g_Entries[i + 1], (g_EntryCount - i - 1) * sizeof(AFP_ENTRY));
        g_EntryCount--;
        nRet = 0;
    }
    pthread_mutex_unlock(&g_Lock);
    return nRet;
}

/* Reads the entry at index idxEntryId (0 .. count-1) into the caller's buffers and returns its
   id, or -1 when the session or index is bad. idxStatus receives 1 started, 0 stopped. */
int Flt_AFP_GetEntryID(int lpSession, int idxEntryId, uint32_t *dwOperation, WCHAR *psFileInc, WCHAR *psFileExc,
                       WCHAR *psProcInc, WCHAR *psProcExc, uint32_t *idxStatus)
{
    int nRet = -1;
    pthread_mutex_lock(&g_Lock);
    if (IsSession(lpSession) && idxEntryId >= 0 && idxEntryId < g_EntryCount)
    {
        AFP_ENTRY *e = &g_Entries[idxEntryId];
        if (dwOperation != NULL)
            *dwOperation = e->dwOperation;
        if (idxStatus != NULL)
            *idxStatus = e->iActive;
        WCopyOut(psFileInc, e->szFileInc);
        WCopyOut(psFileExc, e->szFileExc);
        WCopyOut(psProcInc, e->szProcInc);
        WCopyOut(psProcExc, e->szProcExc);
        nRet = e->id;
    }
    pthread_mutex_unlock(&g_Lock);
    return nRet;
}

/* Id of the first entry whose include and exclude lists equal the given ones (ignoring case),
   or -1. */
int Flt_AFP_GetEntryFromName(int lpSession, const WCHAR *sFileInc, const WCHAR *sFileExc)
{
    int nRet = -1;
    pthread_mutex_lock(&g_Lock);
    if (IsSession(lpSession))
    {
        for (int i = 0; i < g_EntryCount; i++)
        {
            if (WEqualNoCase(g_Entries[i].szFileInc, sFileInc) && WEqualNoCase(g_Entries[i].szFileExc, sFileExc))
            {
                nRet = g_Entries[i].id;
                break;
            }
        }
    }
    pthread_mutex_unlock(&g_Lock);
    return nRet;
}

/* Starts (iActive 1) or stops (0) the entry with this id. 0 on success, -1 otherwise. */
int Flt_AFP_StartStopEntry(int lpSession, int idxEntryId, uint32_t iActive)
{
    int nRet = -1;
    pthread_mutex_lock(&g_Lock);
    int i = IsSession(lpSession) ? FindEntry(idxEntryId) : -1;
    if (i >= 0)
    {
        g_Entries[i].iActive = iActive;
        nRet = 0;
    }
    pthread_mutex_unlock(&g_Lock);
    return nRet;
}

/* Clears the allowed/disallowed program lists. */
void InitializeRansomInformation(void)
{
    pthread_mutex_lock(&g_Lock);
    for (int i = 0; i < g_RansomInfoCount; i++)
        free(g_RansomInfo[i].szValue);
    free(g_RansomInfo);
    g_RansomInfo = NULL;
    g_RansomInfoCount = 0;
    pthread_mutex_unlock(&g_Lock);
}

/* AllowOrDisallow 0 allowed / 1 disallowed; SignatureOrProcess 0 company signature / 1 process. */
void AddRansomInformation(int32_t AllowOrDisallow, int32_t SignatureOrProcess, const WCHAR *szValue)
{
    pthread_mutex_lock(&g_Lock);
    RANSOM_INFO *pNew = realloc(g_RansomInfo, (g_RansomInfoCount + 1) * sizeof(RANSOM_INFO));
    if (pNew != NULL)
    {
        g_RansomInfo = pNew;
        g_RansomInfo[g_RansomInfoCount].iAllowOrDisallow = AllowOrDisallow;
        g_RansomInfo[g_RansomInfoCount].iSignatureOrProcess = SignatureOrProcess;
        g_RansomInfo[g_RansomInfoCount].szValue = WDup(szValue);
        g_RansomInfoCount++;
    }
    pthread_mutex_unlock(&g_Lock);
}

/* The driver DLL prints its program lists as debug output; here they go to stderr. */
void DisplayRansomInformation(void)
{
    pthread_mutex_lock(&g_Lock);
    for (int i = 0; i < g_RansomInfoCount; i++)
    {
        fprintf(stderr, "FIntDrv: %s %s ", g_RansomInfo[i].iAllowOrDisallow == 0 ? "allow" : "disallow",
                g_RansomInfo[i].iSignatureOrProcess == 0 ? "signature" : "process");
        WPrint(stderr, g_RansomInfo[i].szValue);
        fputc('\n', stderr);
    }
    pthread_mutex_unlock(&g_Lock);
}

/* Keeps the block-popup modes and texts the driver shows when it stops a program. */
void InitializeCallbackString(int32_t dwStack, int32_t dwShowMethod, int32_t dwKillProcess,
                              const WCHAR *szAlertTitle, const WCHAR *szProgramDetail, const WCHAR *szNotifyMessage,
                              const WCHAR *szApplication, const WCHAR *szSignature, const WCHAR *szLocation,
                              const WCHAR *szApplyTo, const WCHAR *szAboutApplication, const WCHAR *szAboutCompany,
                              const WCHAR *szTackAction, const WCHAR *szAlways, const WCHAR *szUntilReboot,
                              const WCHAR *szAllowButton, const WCHAR *szBlockButton)
{
    const WCHAR *aTexts[14] = { szAlertTitle, szProgramDetail, szNotifyMessage, szApplication, szSignature,
                                szLocation, szApplyTo, szAboutApplication, szAboutCompany, szTackAction,
                                szAlways, szUntilReboot, szAllowButton, szBlockButton };
    pthread_mutex_lock(&g_Lock);
    g_dwStack = dwStack;
    g_dwShowMethod = dwShowMethod;
    g_dwKillProcess = dwKillProcess;
    for (int i = 0; i < 14; i++)
    {
        free(g_CallbackStrings[i]);
        g_CallbackStrings[i] = WDup(aTexts[i]);
    }
    pthread_mutex_unlock(&g_Lock);
}

/* Whether writes into the backup folder are let through (the file-operation toggle). */
void IsAllowBackupFolder(int32_t bAllow)
{
    pthread_mutex_lock(&g_Lock);
    g_bAllowBackupFolder = (bAllow != 0);
    pthread_mutex_unlock(&g_Lock);
}

/* The window that receives the driver's block notices (WM_COPYDATA). */
void GetMainAppHWND(void *Hwnd)
{
    pthread_mutex_lock(&g_Lock);
    g_hMainAppWnd = Hwnd;
    pthread_mutex_unlock(&g_Lock);
}
