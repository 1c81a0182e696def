/*
 * Stand-in for the native duplex hardware library DupxInfo.DLL (no duplex hardware here).
 * Each DI address is answered from a state file whose path the environment variable
 * DUPXINFO_STATE names: one "address,value" pair a line. An address not in the file, or no
 * file at all, reads 0. The file is read again on every call, so a run can change the state.
 * The library is process-wide: between DuplexInfoUnInit and the next DuplexInfoInit every
 * address reads 0.
 */
#include <stdio.h>
#include <stdlib.h>

static int initialised;

void DuplexInfoInit(void)
{
    initialised = 1;
}

void DuplexInfoUnInit(void)
{
    initialised = 0;
}

int DuplexInfoGetDI(int address)
{
    const char *path = getenv("DUPXINFO_STATE");
    FILE *f;
    int a, v, result = 0;

    if (!initialised || path == NULL || (f = fopen(path, "r")) == NULL)
        return 0;
    while (fscanf(f, " %d , %d", &a, &v) == 2)
    {
        if (a == address)
        {
            result = v;
            break;
        }
    }
    fclose(f);
    return result;
}
