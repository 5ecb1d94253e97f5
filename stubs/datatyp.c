/* Stands in for the native data types of Potens (DA_*): periods (year * 12 + month - 1), dates
   (days since 1900-01-01) and amounts (INTERN_BELOPP: int64 öre, INT64_MIN after an overflow). */
#include "potens.h"
#include <time.h>

int dagar(int ar, int manad, int dag)
{
	struct tm tm = { .tm_year = ar - 1900, .tm_mon = manad - 1, .tm_mday = dag };
	return (int)(timegm(&tm) / 86400 + 25567);
}

unsigned short DA_nesta_period(unsigned short period) { return period + 1; }

unsigned short DA_foregaende_period(unsigned short period) { return period - 1; }

unsigned short DA_period_slut(unsigned short period) { return dagar(period / 12, period % 12 + 2, 0); }

void DA_period_till_str(unsigned short period, char *dst) { sprintf(dst, "%04d-%02d", period / 12, period % 12 + 1); }

uint16_t *Period_Construct(uint16_t *period, unsigned short start, unsigned short slut)
{
	period[0] = start;
	period[1] = slut;
	return period;
}

void DA_nollstell_belopp(int64_t *belopp) { *belopp = 0; }

void DA_addera_belopp(int64_t *ny, int64_t *belopp, int64_t *uppdaterat)
{
	int64_t summa;
	if (*ny == INT64_MIN || *belopp == INT64_MIN || __builtin_add_overflow(*ny, *belopp, &summa))
		summa = INT64_MIN;
	*uppdaterat = summa;
}

unsigned char DA_overflow(int64_t *belopp) { return *belopp == INT64_MIN; }

int DA_jemfor_noll(int64_t *belopp) { return (*belopp > 0) - (*belopp < 0); }
