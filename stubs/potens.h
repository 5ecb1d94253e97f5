/* Shared declarations of the stand-in for the native Potens library (libPotens.so): the table
   engine, data types, company and fiscal-year functions and the host's admin framework. */
#define _GNU_SOURCE
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

enum { A_OK, A_EOF, A_LAST, A_FEL };
#define MAXF 24

typedef struct {
	char fil[600], huvud[256], typ[MAXF];
	int nf, len, antal, stl[MAXF], off[MAXF];
	unsigned char *data;
	int *las;
} tabell;

typedef struct {
	tabell *t;
	int pos, ankare[8];
	unsigned char *buf;
} handtag;

#define ID(h) ((int)(uint32_t)(uintptr_t)(h))
#define POST(t, n) ((t)->data + ((n) - 1) * (t)->len)
#define FALT(t, n, i) (POST(t, n) + (t)->off[(i) - 1])
#define U16(t, n, i) (*(uint16_t *)FALT(t, n, i))

extern char rot[512], katalog[600];
handtag *H(void *h);
tabell *ladda(const char *fil);
void *nytt_handtag(tabell *t);
void spara_fil(tabell *t);
void ta_bort(tabell *t, int n);
void berakna(void);
void skriv(const char *fmt, ...);
int dagar(int ar, int manad, int dag);
void DA_period_till_str(unsigned short period, char *dst);
void TA_sett_cursor(void *h, unsigned short n);
void *TA_les_felt(void *h, unsigned short i);
void TA_skriv_felt(void *h, unsigned short i, const void *buf);
int TA_uppdatera(void *h);
int TA_las_post(void *h, unsigned short dir);
