/*
 * Stand-in for dnhSvrMngr.dll (the native helper the ETL wrapper 009 CImportDnhSvrMngr_ETL calls):
 * its 8 exports, reading the job-list file the ETL tool's JobList.exe writes
 * (/O INSTANCEID /O JOBPATH /O TIMESTAMP: one job a line, fields separated by a tab or a comma,
 * a line whose first field is not a number, such as a header, is skipped) and the repository list
 * (RepList.exe). Built by the dneETL project with gcc as libdnhSvrMngr.so (dneETL.dll.config maps the name).
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <ctype.h>

#define MAX_FIELD 1024

typedef struct {
    char id[64];
    char path[MAX_FIELD];
    char datetime[64];
} JobRecord;

static char g_szJobListFile[MAX_FIELD] = "";
static JobRecord *g_pRecords = NULL;
static unsigned int g_unCount = 0;

/* Splits a line into up to nMax fields at tabs (or commas when the line has no tab). */
static int SplitLine(char *line, char **fields, int nMax)
{
    char sep = strchr(line, '\t') ? '\t' : ',';
    int n = 0;
    char *p = line;
    size_t len = strlen(line);
    while (len > 0 && (line[len - 1] == '\n' || line[len - 1] == '\r')) line[--len] = '\0';
    while (n < nMax) {
        char *q = strchr(p, sep);
        fields[n++] = p;
        if (!q) break;
        *q = '\0';
        p = q + 1;
    }
    for (int i = 0; i < n; i++) {
        char *f = fields[i];
        size_t l = strlen(f);
        if (l >= 2 && f[0] == '"' && f[l - 1] == '"') { f[l - 1] = '\0'; fields[i] = f + 1; }
    }
    return n;
}

static int CopyOut(const char *value, char *buffer, unsigned short size)
{
    if (!buffer || size == 0 || strlen(value) + 1 > size) return 0;
    strcpy(buffer, value);
    return 1;
}

void SetJobListFile(const char *path)
{
    snprintf(g_szJobListFile, sizeof(g_szJobListFile), "%s", path ? path : "");
}

int ReadJobListFile(void)
{
    FILE *fp = fopen(g_szJobListFile, "r");
    char line[4096];
    free(g_pRecords);
    g_pRecords = NULL;
    g_unCount = 0;
    if (!fp) return 0;
    while (fgets(line, sizeof(line), fp)) {
        char *fields[3];
        int n = SplitLine(line, fields, 3);
        if (n < 2 || !isdigit((unsigned char)fields[0][0])) continue;
        JobRecord *p = realloc(g_pRecords, sizeof(JobRecord) * (g_unCount + 1));
        if (!p) { fclose(fp); return 0; }
        g_pRecords = p;
        snprintf(g_pRecords[g_unCount].id, sizeof(g_pRecords[g_unCount].id), "%s", fields[0]);
        snprintf(g_pRecords[g_unCount].path, sizeof(g_pRecords[g_unCount].path), "%s", fields[1]);
        snprintf(g_pRecords[g_unCount].datetime, sizeof(g_pRecords[g_unCount].datetime), "%s", n > 2 ? fields[2] : "");
        g_unCount++;
    }
    fclose(fp);
    return 1;
}

unsigned int GetRowCount(void)
{
    return g_unCount;
}

/* The ID of record unRecNo (0-based). */
int GetID(unsigned int unRecNo, char *buffer, unsigned short size)
{
    return unRecNo < g_unCount && CopyOut(g_pRecords[unRecNo].id, buffer, size);
}

int GetJobPath(unsigned int unRecNo, char *buffer, unsigned short size)
{
    return unRecNo < g_unCount && CopyOut(g_pRecords[unRecNo].path, buffer, size);
}

int GetJobPathByID(unsigned int ulID, char *buffer, unsigned short size)
{
    for (unsigned int i = 0; i < g_unCount; i++) {
        if (strtoul(g_pRecords[i].id, NULL, 10) == ulID) return CopyOut(g_pRecords[i].path, buffer, size);
    }
    return 0;
}

int GetDateTime(unsigned int unRecNo, char *buffer, unsigned short size)
{
    return unRecNo < g_unCount && CopyOut(g_pRecords[unRecNo].datetime, buffer, size);
}

/* The field at ulSearchColumnIndex (0-based) of the first record of the repository list (the caller gives MAX_PATH). */
int GetRepDir(const char *pathSourceData, unsigned int ulSearchColumnIndex, char *buffer)
{
    FILE *fp = fopen(pathSourceData, "r");
    char line[4096];
    int fOk = 0;
    if (!fp) return 0;
    while (!fOk && fgets(line, sizeof(line), fp)) {
        char *fields[32];
        int n = SplitLine(line, fields, 32);
        if ((unsigned int)n > ulSearchColumnIndex && fields[ulSearchColumnIndex][0] != '\0') {
            snprintf(buffer, 260, "%s", fields[ulSearchColumnIndex]);
            fOk = 1;
        }
    }
    fclose(fp);
    return fOk;
}
