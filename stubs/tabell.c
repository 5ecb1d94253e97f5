/* Stands in for the native table engine of Potens (TA_*). A table is a text file <folder>/<name>.tab:
   line 1 the field types (txtN, u8, u16, per, dat, bel), then a record a line, tab-separated.
   A file is loaded once per process and shared; each handle has its own cursor, record buffer and
   locks. Handles are small integers: the module keeps them in 32-bit slots. */
#include "potens.h"
#include <time.h>

char rot[512], katalog[600];
static tabell tabeller[32];
static int antal_tabeller;
static handtag handtag_[256];

handtag *H(void *h) { return &handtag_[ID(h) - 1]; }

static unsigned char *ny_post(tabell *t)
{
	t->data = realloc(t->data, (t->antal + 1) * t->len);
	t->las = realloc(t->las, (t->antal + 1) * sizeof(int));
	t->las[t->antal++] = 0;
	return memset(POST(t, t->antal), 0, t->len);
}

static void las_falt(tabell *t, int i, const char *s, unsigned char *p)
{
	int ar, manad, dag;
	double kr;
	switch (t->typ[i]) {
	case 't': strncpy((char *)p, s, t->stl[i] - 1); break;
	case '1': *p = atoi(s); break;
	case '2': *(uint16_t *)p = atoi(s); break;
	case 'p': if (sscanf(s, "%d-%d", &ar, &manad) == 2) *(uint16_t *)p = ar * 12 + manad - 1; break;
	case 'd': if (sscanf(s, "%d-%d-%d", &ar, &manad, &dag) == 3) *(uint16_t *)p = dagar(ar, manad, dag); break;
	case 'b': if (sscanf(s, "%lf", &kr) == 1) *(int64_t *)p = (int64_t)(kr * 100 + (kr < 0 ? -0.5 : 0.5)); break;
	}
}

static void skriv_falt(FILE *f, tabell *t, int i, unsigned char *p)
{
	char period[8];
	struct tm tm;
	time_t s = (time_t)(*(uint16_t *)p - 25567) * 86400;
	int64_t belopp = *(int64_t *)p;
	uint64_t ore = belopp < 0 ? -(uint64_t)belopp : (uint64_t)belopp;
	switch (t->typ[i]) {
	case 't': fprintf(f, "%.*s", t->stl[i], p); break;
	case '1': fprintf(f, "%u", *p); break;
	case '2': fprintf(f, "%u", *(uint16_t *)p); break;
	case 'p': DA_period_till_str(*(uint16_t *)p, period); fputs(period, f); break;
	case 'd': gmtime_r(&s, &tm); fprintf(f, "%04d-%02d-%02d", tm.tm_year + 1900, tm.tm_mon + 1, tm.tm_mday); break;
	case 'b': fprintf(f, "%s%llu.%02llu", belopp < 0 ? "-" : "", (unsigned long long)(ore / 100), (unsigned long long)(ore % 100)); break;
	}
}

tabell *ladda(const char *fil)
{
	char rad[4096], *s, *typ;
	tabell *t;
	FILE *f;
	int i;
	for (i = 0; i < antal_tabeller; i++)
		if (!strcmp(tabeller[i].fil, fil))
			return &tabeller[i];
	if (!(f = fopen(fil, "r")))
		return NULL;
	t = &tabeller[antal_tabeller++];
	strcpy(t->fil, fil);
	if (!fgets(t->huvud, sizeof t->huvud, f))
		t->huvud[0] = 0;
	strcpy(rad, t->huvud);
	rad[strcspn(rad, "\r\n")] = 0;
	for (s = rad; (typ = strsep(&s, "\t")) && t->nf < MAXF; t->nf++) {
		t->typ[t->nf] = !strcmp(typ, "u8") ? '1' : !strcmp(typ, "u16") ? '2' : typ[0];
		t->stl[t->nf] = typ[0] == 't' ? atoi(typ + 3) : typ[0] == 'b' ? 8 : typ[1] == '8' ? 1 : 2;
		t->off[t->nf] = t->len;
		t->len += (t->stl[t->nf] + 7) & ~7;
	}
	while (fgets(rad, sizeof rad, f)) {
		unsigned char *p;
		rad[strcspn(rad, "\r\n")] = 0;
		if (!rad[0])
			continue;
		p = ny_post(t);
		for (s = rad, i = 0; s && i < t->nf; i++)
			las_falt(t, i, strsep(&s, "\t"), p + t->off[i]);
	}
	fclose(f);
	return t;
}

void spara_fil(tabell *t)
{
	FILE *f = fopen(t->fil, "w");
	int n, i;
	fputs(t->huvud, f);
	for (n = 1; n <= t->antal; n++)
		for (i = 0; i < t->nf; i++) {
			skriv_falt(f, t, i, FALT(t, n, i + 1));
			fputc(i + 1 < t->nf ? '\t' : '\n', f);
		}
	fclose(f);
	berakna();
}

void *nytt_handtag(tabell *t)
{
	int i;
	if (!t)
		return NULL;
	for (i = 0; handtag_[i].t; i++)
		;
	memset(&handtag_[i], 0, sizeof handtag_[i]);
	handtag_[i].t = t;
	handtag_[i].buf = calloc(1, t->len);
	return (void *)(uintptr_t)(i + 1);
}

static void hamta(handtag *p)
{
	if (p->pos >= 1 && p->pos <= p->t->antal)
		memcpy(p->buf, POST(p->t, p->pos), p->t->len);
}

void TA_sett_filkatalog(const char *dir)
{
	snprintf(rot, sizeof rot, "%s", dir);
	snprintf(katalog, sizeof katalog, "%s", dir);
}

void *TA_oppna(const char *namn, unsigned short lage)
{
	char fil[700];
	snprintf(fil, sizeof fil, "%s/%s.tab", katalog, namn);
	return nytt_handtag(ladda(fil));
}

void TA_steng(void *h)
{
	TA_las_post(h, 1);
	free(H(h)->buf);
	memset(H(h), 0, sizeof(handtag));
}

void TA_sett_cursor(void *h, unsigned short n)
{
	H(h)->pos = n;
	hamta(H(h));
}

int TA_les_post(void *h, unsigned short dir)
{
	handtag *p = H(h);
	int n = p->pos + (dir == 2 ? -1 : 1);
	if (n < 1 || n > p->t->antal)
		return A_EOF;
	p->pos = n;
	hamta(p);
	return A_OK;
}

void *TA_les_felt(void *h, unsigned short i) { return H(h)->buf + H(h)->t->off[i - 1]; }

void TA_skriv_felt(void *h, unsigned short i, const void *buf)
{
	unsigned char *falt = TA_les_felt(h, i);
	int stl = H(h)->t->stl[i - 1];
	memset(falt, 0, stl);
	if (buf && H(h)->t->typ[i - 1] == 't')
		strncpy((char *)falt, buf, stl);
	else if (buf)
		memcpy(falt, buf, stl);
}

static int lagra(handtag *p, int felkoll)
{
	tabell *t = p->t;
	int i;
	for (i = 0; felkoll && i < t->nf; i++)
		if ((t->typ[i] == 't' && !memchr(p->buf + t->off[i], 0, t->stl[i])) || (t->typ[i] == 'b' && *(int64_t *)(p->buf + t->off[i]) == INT64_MIN))
			return A_FEL;
	if (p->pos < 1 || p->pos > t->antal) {
		ny_post(t);
		p->pos = t->antal;
	}
	memcpy(POST(t, p->pos), p->buf, t->len);
	spara_fil(t);
	return A_OK;
}

int TA_uppdatera(void *h) { return lagra(H(h), 0); }

int TA_uppdatera_felkoll(void *h) { return lagra(H(h), 1); }

void TA_angra_post(void *h) { hamta(H(h)); }

int TA_las_post(void *h, unsigned short dir)
{
	handtag *p = H(h);
	int n;
	if (dir == 1) {
		for (n = 0; n < p->t->antal; n++)
			if (p->t->las[n] == ID(h))
				p->t->las[n] = 0;
		return A_OK;
	}
	if (p->pos < 1 || p->pos > p->t->antal)
		return A_FEL;
	if (p->t->las[p->pos - 1] && p->t->las[p->pos - 1] != ID(h))
		return A_LAST;
	p->t->las[p->pos - 1] = ID(h);
	return A_OK;
}

void ta_bort(tabell *t, int n)
{
	int i;
	memmove(POST(t, n), POST(t, n + 1), (t->antal - n) * t->len);
	memmove(&t->las[n - 1], &t->las[n], (t->antal - n) * sizeof(int));
	t->antal--;
	for (i = 0; i < 256; i++)
		if (handtag_[i].t == t && handtag_[i].pos >= n)
			handtag_[i].pos--;
	spara_fil(t);
}

int *TA_spara_cursor(void *h)
{
	int *cursor = malloc(2 * sizeof(int));
	cursor[0] = ID(h);
	cursor[1] = H(h)->pos;
	return cursor;
}

void TA_aterstell_cursor(int *cursor)
{
	TA_sett_cursor((void *)(uintptr_t)cursor[0], cursor[1]);
	free(cursor);
}

unsigned short TA_fast_ankare(void *h)
{
	int i;
	for (i = 0; H(h)->ankare[i]; i++)
		;
	H(h)->ankare[i] = H(h)->pos + 1;
	return i + 1;
}

int TA_sok_ankare(void *h, unsigned short ankare)
{
	TA_sett_cursor(h, H(h)->ankare[ankare - 1] - 1);
	return A_OK;
}

int TA_ta_bort_ankare(void *h, unsigned short ankare)
{
	H(h)->ankare[ankare - 1] = 0;
	return A_OK;
}
