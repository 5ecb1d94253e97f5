/* Stands in for the native company and system data of Potens (OppnaForetagKortnamn, TI_*), its
   fiscal-year manager and fiscal-year functions (RekarHanterare_*, SkapaNyttRekar, TabortRekar*,
   ...) and its licence check. FORETAG.tab lies in the data folder, REKAR.tab in the company's.
   Questions are answered yes. The licence check always refuses. */
#include "potens.h"
#include <sys/stat.h>

static char kortnamn[64];
static unsigned char systemdata[128];
static int hanterare;

#define SYSTEM(i) (*(uint16_t *)(systemdata + (i)))

static tabell *foretag(void)
{
	char fil[600];
	snprintf(fil, sizeof fil, "%s/FORETAG.tab", rot);
	return ladda(fil);
}

static tabell *rekar(void)
{
	char fil[700];
	snprintf(fil, sizeof fil, "%s/REKAR.tab", katalog);
	return ladda(fil);
}

static int hitta(tabell *t, const char *namn)
{
	int n;
	for (n = 1; t && n <= t->antal; n++)
		if (!strcmp((char *)FALT(t, n, 1), namn))
			return n;
	return 0;
}

void berakna(void)
{
	tabell *f = foretag(), *r = rekar();
	int i = hitta(f, kortnamn), n;
	memset(systemdata, 0, sizeof systemdata);
	if (!kortnamn[0] || !i || !r)
		return;
	SYSTEM(42) = U16(f, i, 5);
	for (n = 1; n <= r->antal; n++)
		if (U16(r, n, 1) == SYSTEM(42)) {
			systemdata[0] = 1;
			SYSTEM(44) = U16(r, n, 2);
			SYSTEM(46) = n > 1 ? U16(r, n - 1, 1) : 0;
			SYSTEM(92) = n < r->antal ? U16(r, n + 1, 2) : 0;
		}
}

unsigned char OppnaForetagKortnamn(const char *namn, unsigned char fraDBA)
{
	tabell *f = foretag();
	int i = hitta(f, namn);
	if (!i || *FALT(f, i, 3) == 1)
		return 0;
	snprintf(katalog, sizeof katalog, "%s/%s", rot, namn);
	snprintf(kortnamn, sizeof kortnamn, "%s", namn);
	berakna();
	return 1;
}

unsigned char KanOppnaForetag(void *h)
{
	struct stat st;
	char mapp[600];
	snprintf(mapp, sizeof mapp, "%s/%s", rot, (char *)TA_les_felt(h, 1));
	return *(unsigned char *)TA_les_felt(h, 3) != 1 && !stat(mapp, &st) && S_ISDIR(st.st_mode);
}

void *TI_hemta_foretagsreg(void)
{
	tabell *f = foretag();
	void *h = nytt_handtag(f);
	TA_sett_cursor(h, hitta(f, kortnamn));
	return h;
}

void *TI_hemta_systemdata(void) { return systemdata; }

int TI_kolla_orgnr_2(const char *orgnr)
{
	int n = 0, summa = 0, siffra;
	const char *s;
	for (s = orgnr; *s; s++) {
		if (*s == '-' && n == 6 && s[-1] != '-')
			continue;
		if (*s < '0' || *s > '9' || n == 10)
			return 1;
		siffra = (*s - '0') * (n++ % 2 ? 1 : 2);
		summa += siffra / 10 + siffra % 10;
	}
	return n != 10 || summa % 10 != 0;
}

unsigned char BelrarenSkollicens(void) { return 1; }

void *HemtaRekarHanterare(void) { return &hanterare; }

unsigned short RekarHanterare_AktuelltRekar(void *h, unsigned short index) { return SYSTEM(42); }

unsigned char RekarHanterare_BytRekar(void *h, unsigned short start, unsigned char avsluta, int hint, unsigned char meddela)
{
	tabell *f = foretag();
	char period[8];
	U16(f, hitta(f, kortnamn), 5) = start;
	spara_fil(f);
	DA_period_till_str(start, period);
	if (meddela)
		skriv("räkenskapsår %s", period);
	return 1;
}

unsigned short RekarHanterare_KanTaBort(void *h, unsigned short start)
{
	tabell *r = rekar();
	return start != SYSTEM(42) && r->antal && (start == U16(r, 1, 1) || start == U16(r, r->antal, 1));
}

void RekarHanterare_Uppdatera(void *h, void *tab, unsigned char avsluta, int hint) { berakna(); }

unsigned char VeljRekar(void *h)
{
	uint16_t start = *(uint16_t *)TA_les_felt(h, 1);
	return start != SYSTEM(42) && RekarHanterare_BytRekar(&hanterare, start, 0, 0, 1);
}

unsigned char TI_velj_rekar(void *h) { return *(unsigned char *)TA_les_felt(h, 7) != 1; }

unsigned char SkapaNyttRekar(void *rekar_h, void *tab, unsigned char fraga, unsigned char spara)
{
	tabell *r = H(rekar_h)->t;
	uint16_t start, slut;
	unsigned char ny = !spara;
	char fran[8], till[8];
	if (!r->antal)
		return 0;
	start = U16(r, r->antal, 2) + 1;
	slut = start + 11;
	DA_period_till_str(start, fran);
	DA_period_till_str(slut, till);
	if (fraga)
		skriv("fråga: Skapa räkenskapsår %s - %s? ja", fran, till);
	TA_sett_cursor(tab, 0);
	memset(H(tab)->buf, 0, r->len);
	TA_skriv_felt(tab, 1, &start);
	TA_skriv_felt(tab, 2, &slut);
	TA_skriv_felt(tab, 7, &ny);
	if (spara)
		TA_uppdatera(tab);
	return 1;
}

unsigned char AvslutaSkapaNytt(void *anvrek, void *nytt, unsigned char spara)
{
	unsigned char sparat = 0;
	if (spara) {
		TA_skriv_felt(nytt, 7, &sparat);
		TA_uppdatera(nytt);
	}
	return 1;
}

unsigned char TabortRekarVill(void *rekar_h, void *tab)
{
	uint16_t start = *(uint16_t *)TA_les_felt(rekar_h, 1);
	char period[8];
	DA_period_till_str(start, period);
	if (!RekarHanterare_KanTaBort(&hanterare, start)) {
		skriv("räkenskapsår %s kan inte tas bort: bara det första eller sista, och inte det aktuella", period);
		return 0;
	}
	skriv("fråga: Ta bort räkenskapsår %s? ja", period);
	TA_sett_cursor(tab, H(rekar_h)->pos);
	return 1;
}

unsigned short TabortRekarUtfor(void *rekar_h, void *tab)
{
	handtag *p = H(rekar_h);
	int las;
	if (p->pos < 1 || p->pos > p->t->antal)
		return 0;
	las = p->t->las[p->pos - 1];
	if (las && las != ID(rekar_h) && las != ID(tab))
		return 2;
	TA_las_post(rekar_h, 1);
	TA_las_post(tab, 1);
	ta_bort(p->t, p->pos);
	return 1;
}
