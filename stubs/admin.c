/* Stands in for the host program: its admin framework (CPBAdmin windows, redraw, messages,
   table status), its page icons and the Windows calls (MoveFileA, operator new and delete).
   What the host would show is printed on stdout, a line at a time. */
#include "potens.h"
#include <stdarg.h>

void skriv(const char *fmt, ...)
{
	va_list ap;
	va_start(ap, fmt);
	vprintf(fmt, ap);
	va_end(ap);
	putchar('\n');
	fflush(stdout);
}

static struct { const char *namn; } klass = { "CPBAdmin" };

void *Admin_Construct(void *admin, void *map)
{
	memset(admin, 0, 136);
	*(void **)admin = map;
	return admin;
}

void Admin_Destruct(void *admin) { }

void *Admin_GetThisClass(void) { return &klass; }

void *Admin_HamtaKontext(void *admin) { return NULL; }

void Admin_Omrita(void *admin, void *tab, int hint, unsigned char uppdatera) { skriv("omritning %d", hint); }

unsigned Admin_VisaMeddelande(void *admin, unsigned id)
{
	skriv("meddelande %u", id);
	return 1;
}

void Admin_VisaTabellStatus(void *admin, void *tab, int status) { skriv("tabellstatus %d", status); }

unsigned SidBereknaIkon(int ikon, unsigned variant) { return ikon * 100 + variant; }

int MoveFileA(const char *fran, const char *till) { return rename(fran, till) == 0; }

void *new(unsigned size) { return calloc(1, size); }

void delete(void *p) { free(p); }
