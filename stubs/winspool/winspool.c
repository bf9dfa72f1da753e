/* Stand-in for the Windows spooler API (winspool.drv) that RawPrinterHelper imports.
   Each raw document is appended to "<printer name>.prn" in the folder named by the
   WINSPOOL_DIR environment variable, else in the working folder. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdint.h>

typedef struct { char *pDocName; char *pOutputFile; char *pDataType; } DOCINFOA;
typedef struct { char name[1024]; FILE *f; } PRINTER;

int OpenPrinterA(const char *name, PRINTER **handle, void *defaults)
{
    if (!name || !*name || strlen(name) >= 1024) { if (handle) *handle = NULL; return 0; }
    PRINTER *p = calloc(1, sizeof(PRINTER));
    strcpy(p->name, name);
    *handle = p;
    return 1;
}

int ClosePrinter(PRINTER *p)
{
    if (!p) return 0;
    if (p->f) fclose(p->f);
    free(p);
    return 1;
}

int StartDocPrinterA(PRINTER *p, uint32_t level, DOCINFOA *doc)
{
    if (!p) return 0;
    const char *dir = getenv("WINSPOOL_DIR");
    char path[2048];
    snprintf(path, sizeof path, "%s%s%s.prn", dir ? dir : "", dir ? "/" : "", p->name);
    p->f = fopen(path, "ab");
    return p->f ? 1 : 0;
}

int EndDocPrinter(PRINTER *p)
{
    if (!p || !p->f) return 0;
    fclose(p->f);
    p->f = NULL;
    return 1;
}

int StartPagePrinter(PRINTER *p) { return p && p->f ? 1 : 0; }
int EndPagePrinter(PRINTER *p) { return p && p->f ? 1 : 0; }

int WritePrinter(PRINTER *p, const void *buf, uint32_t count, uint32_t *written)
{
    if (!p || !p->f) return 0;
    *written = (uint32_t)fwrite(buf, 1, count, p->f);
    return *written == count;
}
