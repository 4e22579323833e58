/*
 * Stands in for the Windows spooler (winspool.drv) under Mono: the functions RawPrinterHelper
 * calls, which write each document a program prints to a file instead of a printer. The files
 * land in the folder named by the environment variable QUARAVEX_SPOOL, by default
 * /tmp/quaravex-spool (made when missing), one file per document, named
 * <printer>-<yyyyMMdd-HHmmss>-<process id>-<job no>.prn and holding exactly the bytes written.
 * GetDefaultPrinterA names the default printer "QuaraVex".
 * Built by QuaraVexBal/QuaraVexBal.csproj with gcc into libwinspool.so, which
 * QuaraVexBal.dll.config maps winspool.drv to.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>
#include <sys/stat.h>

typedef struct { char *pDocName; char *pOutputFile; char *pDatatype; } DOC_INFO_1A;
typedef struct { char name[256]; FILE *doc; } PRINTER;

static int jobs = 0;

int OpenPrinterA(const char *name, PRINTER **handle, void *defaults)
{
    PRINTER *p = calloc(1, sizeof(PRINTER));
    snprintf(p->name, sizeof p->name, "%s", name ? name : "");
    for (char *c = p->name; *c; c++)
        if (*c == '/') *c = '_';
    *handle = p;
    return 1;
}

int GetDefaultPrinterA(char *buffer, unsigned int *size)
{
    if (*size < sizeof "QuaraVex") { *size = sizeof "QuaraVex"; return 0; }
    strcpy(buffer, "QuaraVex");
    *size = sizeof "QuaraVex";
    return 1;
}

unsigned int StartDocPrinterA(PRINTER *p, unsigned int level, DOC_INFO_1A *info)
{
    const char *dir = getenv("QUARAVEX_SPOOL");
    char path[1024], stamp[32];
    time_t now = time(NULL);
    if (!dir || !*dir) dir = "/tmp/quaravex-spool";
    mkdir(dir, 0777);
    strftime(stamp, sizeof stamp, "%Y%m%d-%H%M%S", localtime(&now));
    snprintf(path, sizeof path, "%s/%s-%s-%d-%d.prn", dir, p->name, stamp, (int)getpid(), ++jobs);
    p->doc = fopen(path, "wb");
    return p->doc ? jobs : 0;
}

int StartPagePrinter(PRINTER *p) { return p->doc != NULL; }

int WritePrinter(PRINTER *p, const void *bytes, unsigned int count, unsigned int *written)
{
    *written = (unsigned int)fwrite(bytes, 1, count, p->doc);
    return *written == count;
}

int EndPagePrinter(PRINTER *p) { return 1; }

int EndDocPrinter(PRINTER *p)
{
    int ok = p->doc && fclose(p->doc) == 0;
    p->doc = NULL;
    return ok;
}

int ClosePrinter(PRINTER *p)
{
    free(p);
    return 1;
}
