/* Stand-in for libcups.so.2 (part of the HiTi card printer's stand-in, see README):
 * only the calls Mono's System.Drawing makes to list system printers.
 * It lists one printer, "HiTi CS-200e", as a HiTi card printer shows on a Windows host. */
#include <stdlib.h>

typedef struct { char *name; char *value; } cups_option_t;
typedef struct { char *name; char *instance; int is_default; int num_options; cups_option_t *options; } cups_dest_t;

static char printer_name[] = "HiTi CS-200e";

const char *cupsGetDefault(void)
{
    return printer_name;
}

int cupsGetDests(cups_dest_t **dests)
{
    *dests = calloc(1, sizeof(cups_dest_t));
    (*dests)->name = printer_name;
    (*dests)->is_default = 1;
    return 1;
}

void cupsFreeDests(int num_dests, cups_dest_t *dests)
{
    free(dests);
}
