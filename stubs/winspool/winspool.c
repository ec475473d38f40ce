/*
 * Stand-in for the Windows spooler (winspool.drv) under Mono: built as libwinspool.Drv.so beside
 * DraraVik.exe, it exports what RawPrinterHelper imports. Each job's raw bytes are appended to
 * $DRARAVIK_SPOOL/<printer name>.prn (the current folder when unset); a job with no printer name,
 * as Mono's print dialog gives without CUPS, goes to the default printer, "padrao".
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct {
    char *pDocName;
    char *pOutputFile;
    char *pDataType;
} DOCINFOA;

typedef struct {
    char caminho[4096];
    FILE *arquivo;
} IMPRESSORA;

int OpenPrinterA(const char *nome, void **handle, void *padrao)
{
    const char *pasta = getenv("DRARAVIK_SPOOL");
    IMPRESSORA *impressora = calloc(1, sizeof(IMPRESSORA));
    (void)padrao;
    if (!impressora)
        return 0;
    snprintf(impressora->caminho, sizeof impressora->caminho, "%s/%s.prn",
             pasta && *pasta ? pasta : ".", nome && *nome ? nome : "padrao");
    *handle = impressora;
    return 1;
}

int StartDocPrinterA(void *handle, int nivel, DOCINFOA *documento)
{
    IMPRESSORA *impressora = handle;
    (void)nivel;
    if (!documento || !documento->pDataType || strcmp(documento->pDataType, "RAW") != 0)
        return 0;
    impressora->arquivo = fopen(impressora->caminho, "ab");
    return impressora->arquivo != NULL;
}

int StartPagePrinter(void *handle)
{
    return ((IMPRESSORA *)handle)->arquivo != NULL;
}

int WritePrinter(void *handle, const void *bytes, int quantidade, int *escritos)
{
    IMPRESSORA *impressora = handle;
    *escritos = (int)fwrite(bytes, 1, (size_t)quantidade, impressora->arquivo);
    return *escritos == quantidade;
}

int EndPagePrinter(void *handle)
{
    return fflush(((IMPRESSORA *)handle)->arquivo) == 0;
}

int EndDocPrinter(void *handle)
{
    IMPRESSORA *impressora = handle;
    int ok = fclose(impressora->arquivo) == 0;
    impressora->arquivo = NULL;
    return ok;
}

int ClosePrinter(void *handle)
{
    IMPRESSORA *impressora = handle;
    if (impressora->arquivo)
        fclose(impressora->arquivo);
    free(impressora);
    return 1;
}
