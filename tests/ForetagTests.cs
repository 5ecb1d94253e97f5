/*
 * xUnit tests that copy the exempel data tree into a fresh temporary directory for each test,
 * start Program on company "ab", and drive it the way a user would. Each test opens a window with
 * Program.Oppna, feeds it step strings through Program.Steg, and checks both the 0 or 1 result and
 * the effects. Those effects are read back from the tab files, where row 0 is the column type
 * line, and from Module1 state such as the current year in the system data. A few tests call
 * Module1 routines directly, setting the globals those routines read before each call. Others
 * redirect stdout or invoke Program.Main to check exit codes.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;

/// <summary>
/// xUnit builds a new instance for each test and calls Dispose afterwards, so every test gets its
/// own copy of the data and cannot see another test's edits.
/// </summary>
public unsafe class ForetagTests : IDisposable
{
	/// <summary>
	/// The "N" format yields 32 hex digits without hyphens, giving each instance a distinct
	/// directory name.
	/// </summary>
	private readonly string data = Path.Combine(Path.GetTempPath(), "foretag-" + Guid.NewGuid().ToString("N"));

	public ForetagTests()
	{
		// GetFullPath collapses the four ".." segments above the test output folder, so the prefix
		// length used below matches the paths that GetFiles returns.
		string exempel = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../exempel"));
		foreach (string fil in Directory.GetFiles(exempel, "*", SearchOption.AllDirectories))
		{
			// The substring keeps the leading separator, so exempel/ab/REKAR.tab becomes data +
			// "/ab/REKAR.tab" and the tree keeps its layout.
			string kopia = data + fil.Substring(exempel.Length);
			Directory.CreateDirectory(Path.GetDirectoryName(kopia));
			// File.Copy without overwrite throws if the target exists; the fresh directory ensures
			// it never does.
			File.Copy(fil, kopia);
		}
	}

	public void Dispose()
	{
		// The recursive delete also removes utdata.txt and any files a test wrote with Skriv.
		Directory.Delete(data, true);
	}

	[Fact]
	public void Listan_skapar_valjer_och_oppnar_ar_men_tar_inte_bort_utan_licens()
	{
		Starta();
		Program.Fonster lista = Program.Oppna("rekar");
		Assert.Equal(1, Program.Steg(lista, "2"));
		string[] rekar = Rader("ab/REKAR.tab");
		// Index 4 is the fourth data row after the type line, where step "2" added the 2027 year
		// with all remaining columns at 0.
		Assert.Equal("2027-01\t2027-12\t0\t0\t0\t0\t0", rekar[4]);
		Program.Steg(lista, "@4");
		Assert.Equal(0, Program.Steg(lista, "4"));
		Assert.Equal(0, Program.Steg(lista, "5"));
		// Comparing the whole file against the earlier snapshot shows that steps "4" and "5"
		// changed no row.
		Assert.Equal(rekar, Rader("ab/REKAR.tab"));
		Program.Steg(lista, "@3");
		Assert.Equal(1, Program.Steg(lista, "7"));
		// Period(2026, 1) is 2026 * 12 + 0 = 24312.
		Assert.Equal(Period(2026, 1), Aktuellt().start);
		Assert.EndsWith("\t2026-01", Rader("FORETAG.tab")[1]);
		// The four values are Rekenskapsar_Ikon results for the rows in file order, as read by
		// Ikoner.
		Assert.Equal(new uint[] { 116, 100, 132, 100 }, Ikoner(lista));
		Program.Steg(lista, "@2");
		Assert.Equal(1, Program.Steg(lista, "oppna"));
		Assert.Equal(Period(2025, 1), Aktuellt().start);
		Program.Stang(lista);
	}

	[Fact]
	public void Arsegenskaper_sparar_inte_utan_licens_kollar_perioder_tar_bort_och_valjer()
	{
		Starta();
		Program.Fonster ar = Program.Oppna("rekaregenskaper");
		Program.Steg(ar, "@2");
		Assert.Equal(0, Program.Steg(ar, "2"));
		Assert.Equal(0, Program.Steg(ar, "9"));
		Assert.Equal(0, Program.Steg(ar, "4"));
		Program.Steg(ar, "@3");
		Assert.Equal(1, Program.Steg(ar, "4"));
		Assert.Equal(1, Program.Steg(ar, "12"));
		Assert.Equal(1, Program.Steg(ar, "13"));
		Assert.DoesNotContain(Rader("ab/REKAR.tab"), rad => rad.StartsWith("2026-01"));
		Program.Steg(ar, "@1");
		Assert.Equal(1, Program.Steg(ar, "8"));
		Assert.Equal(Period(2024, 1), Aktuellt().start);
		Program.Stang(ar);
	}

	[Fact]
	public void Foretagsegenskaper_godkanner_orgnr_och_oppnar_olast_foretag()
	{
		Starta();
		Program.Fonster foretag = Program.Oppna("foretag");
		Assert.Equal(1, Program.Steg(foretag, "10"));
		Assert.Equal(1, Program.Steg(foretag, "1"));
		Assert.Equal(1, Program.Steg(foretag, "8"));
		Assert.Equal(1, Program.Steg(foretag, "4=556036-0794"));
		Assert.Equal(0, Program.Steg(foretag, "10"));
		Program.Steg(foretag, "@2");
		Assert.Equal(0, Program.Steg(foretag, "1"));
		Assert.Equal(0, Program.Steg(foretag, "8"));
		Program.Stang(foretag);
	}

	[Fact]
	public void Systemdata_ger_aktuellt_foregaende_och_nasta_ar()
	{
		Starta();
		SYSTEMDATA* systemdata = Module1.TI_hemta_systemdata();
		Potens.Period period;
		Module1.Systemdata_AktuelltAr(systemdata, &period);
		Assert.Equal(new[] { Period(2025, 1), Period(2025, 12) }, new[] { period.start, period.slut });
		Module1.Systemdata_ForegaendeAr(systemdata, &period);
		Assert.Equal(new[] { Period(2024, 1), Period(2024, 12) }, new[] { period.start, period.slut });
		Module1.Systemdata_NastaAr(systemdata, &period);
		Assert.Equal(new[] { Period(2026, 1), Period(2026, 12) }, new[] { period.start, period.slut });
	}

	[Fact]
	public void Budgetbelopp_adderas_och_forlangningen_skriver_falten()
	{
		// Writes a type line of one txt8, five u8 and twelve bel columns, then one row with 100.00
		// in every bel column; this replaces the copied file before Starta reads it.
		Skriv("ab/BUDGET.tab", "txt8\tu8\tu8\tu8\tu8\tu8" + string.Concat(Enumerable.Repeat("\tbel", 12)), "1910\t0\t0\t0\t0\t0" + string.Concat(Enumerable.Repeat("\t100.00", 12)));
		Starta();
		// Every entry is first set to 5 so that nollstell_verden's reset shows: two additions of
		// 1000 * i then give verden[17] = 34000, not 34005.
		INTERN_BELOPP* verden = stackalloc INTERN_BELOPP[18];
		INTERN_BELOPP* tillagg = stackalloc INTERN_BELOPP[18];
		for (int i = 0; i < 18; i++)
		{
			verden[i].belopp = 5;
			tillagg[i].belopp = 1000 * i;
		}
		bool overflow = false;
		Module1.nollstell_verden(verden);
		Module1.addera_verden(verden, tillagg, &overflow);
		Module1.addera_verden(verden, tillagg, &overflow);
		Assert.False(overflow);
		Assert.Equal(34000, verden[17].belopp);
		// With skillnad 3 and lengd 12, the first nine bel columns keep 100.00 and the last three
		// take verden[0..2] = 0, 2000, 4000, which appear as 0.00, 20.00, 40.00.
		Forleng(verden, 3, 12);
		Assert.Equal("1910\t0\t0\t0\t0\t0" + string.Concat(Enumerable.Repeat("\t100.00", 9)) + "\t0.00\t20.00\t40.00", Rader("ab/BUDGET.tab")[1]);
	}

	[Fact]
	public void Overflow_i_budgetbelopp_stannar_och_sparas_inte()
	{
		Skriv("ab/BUDGET.tab", "txt8\tu8\tu8\tu8\tu8\tu8\tbel", "1910\t0\t0\t0\t0\t0\t100.00");
		Starta();
		INTERN_BELOPP* verden = stackalloc INTERN_BELOPP[18];
		INTERN_BELOPP* tillagg = stackalloc INTERN_BELOPP[18];
		Module1.nollstell_verden(verden);
		Module1.nollstell_verden(tillagg);
		tillagg[0].belopp = long.MaxValue;
		bool overflow = false;
		// Adding long.MaxValue to 0 succeeds, and the second addition exceeds the range and sets
		// overflow.
		Module1.addera_verden(verden, tillagg, &overflow);
		Module1.addera_verden(verden, tillagg, &overflow);
		Assert.True(overflow);
		tillagg[0].belopp = -1;
		Module1.addera_verden(verden, tillagg, &overflow);
		Assert.Equal(long.MinValue, verden[0].belopp);
		// The row still reading 100.00 afterwards shows that forleng_ar_del2 wrote nothing for
		// these values.
		Forleng(verden, 1, 1);
		Assert.Equal("1910\t0\t0\t0\t0\t0\t100.00", Rader("ab/BUDGET.tab")[1]);
		int summa;
		// IntAdd returns 0 and stores the sum when it fits, as -1 + 1 = 0 does; int.MinValue + -1
		// does not fit and returns nonzero.
		Assert.Equal(0, Module1.IntAdd(&summa, -1, 1));
		Assert.Equal(0, summa);
		Assert.NotEqual(0, Module1.IntAdd(&summa, int.MinValue, -1));
	}

	[Fact]
	public void Aktuellt_mellersta_och_avslutat_ar_tas_inte_bort()
	{
		Starta();
		string[] rekar = Rader("ab/REKAR.tab");
		Program.Fonster ar = Program.Oppna("rekaregenskaper");
		Program.Steg(ar, "@3");
		Program.Steg(ar, "8");
		Assert.Equal(0, Program.Steg(ar, "12"));
		Assert.Equal(0, Program.Steg(ar, "13"));
		Program.Steg(ar, "@2");
		Assert.Equal(0, Program.Steg(ar, "13"));
		Program.Steg(ar, "@1");
		Assert.Equal(0, Program.Steg(ar, "13"));
		// The snapshot taken before any step shows that none of the "13" attempts removed a row.
		Assert.Equal(rekar, Rader("ab/REKAR.tab"));
		Program.Stang(ar);
	}

	[Fact]
	public void Post_last_av_annan_tas_inte_bort()
	{
		Starta();
		// A second handle on REKAR reads row 3 with mode 2 and stays open across the window's
		// steps, until StangRekar receives its address at the end.
		tabell_str* annan = Program.OppnaTabell("REKAR");
		Module1.TA_sett_cursor(annan, 3);
		Assert.Equal(TA_STATUS.A_OK, Module1.TA_las_post(annan, 2));
		Program.Fonster ar = Program.Oppna("rekaregenskaper");
		Program.Steg(ar, "@3");
		Assert.Equal(1, Program.Steg(ar, "12"));
		// The refusal is visible only as text on stdout, so it is captured through Utdata.
		Assert.Contains("meddelande 864", Utdata(() => Program.Steg(ar, "13")));
		// Four lines are the type line plus three rows, so no row was removed.
		Assert.Equal(4, Rader("ab/REKAR.tab").Length);
		Program.Stang(ar);
		Module1.StangRekar(&annan);
	}

	[Fact]
	public void Status_och_osparat_ar_styr_ikoner_andring_och_val()
	{
		// The rows carry 4, 5, 0 and 0 in the u16 column, and the last row has 1 in its final u8;
		// the icons below differ from the default data's 116, 100, 132, 100 only in the second and
		// fourth rows.
		Skriv("ab/REKAR.tab", "per\tper\tu16\tu8\tu8\tu8\tu8", "2023-01\t2023-12\t4\t0\t0\t0\t0", "2024-01\t2024-12\t5\t0\t0\t0\t0", "2025-01\t2025-12\t0\t0\t0\t0\t0", "2026-01\t2026-12\t0\t0\t0\t0\t1");
		Starta();
		Program.Fonster lista = Program.Oppna("rekar");
		Assert.Equal(new uint[] { 116, 118, 132, 102 }, Ikoner(lista));
		Program.Steg(lista, "@2");
		Assert.Equal(0, Program.Steg(lista, "6"));
		Program.Steg(lista, "@4");
		Assert.Equal(1, Program.Steg(lista, "6"));
		Program.Steg(lista, "oppna");
		// Reads only the first byte of the system data block after "oppna".
		Assert.Equal(0, *(byte*)Module1.TI_hemta_systemdata());
		Program.Stang(lista);
		Program.Fonster ar = Program.Oppna("rekaregenskaper");
		Program.Steg(ar, "@2");
		Assert.Equal(0, Program.Steg(ar, "6"));
		Assert.Equal(0, Program.Steg(ar, "4"));
		Assert.Equal(1, Program.Steg(ar, "5"));
		Program.Steg(ar, "@4");
		Assert.Equal(0, Program.Steg(ar, "5"));
		Program.Stang(ar);
	}

	[Fact]
	public void Verkstall_sparar_giltiga_falt_och_angra_laser_om_posten()
	{
		Starta();
		Program.Fonster foretag = Program.Oppna("foretag");
		tabell_str* tab = foretag.Tabeller[0];
		string[] fore = Rader("FORETAG.tab");
		// A 40-character name makes step "2" return 0 and leaves FORETAG.tab untouched.
		Program.Steg(foretag, "2=" + new string('x', 40));
		Assert.Equal(0, Program.Steg(foretag, "2"));
		Assert.Equal(fore, Rader("FORETAG.tab"));
		Assert.Equal(1, Program.Steg(foretag, "3"));
		Assert.Equal("Exempelbolaget AB", Text(tab, 2));
		Program.Steg(foretag, "2=Nytt Namn AB");
		Assert.Equal(1, Program.Steg(foretag, "9"));
		Assert.Equal("Exempelbolaget AB", Text(tab, 2));
		Program.Steg(foretag, "4=212000-1355");
		Assert.Equal(1, Program.Steg(foretag, "11"));
		Assert.Equal(1, Program.Steg(foretag, "2"));
		Assert.Contains("\t212000-1355\t", Rader("FORETAG.tab")[1]);
		Program.Steg(foretag, "@2");
		Assert.Equal(0, Program.Steg(foretag, "11"));
		Program.Stang(foretag);
		Program.Fonster ar = Program.Oppna("rekaregenskaper");
		Program.Steg(ar, "@3");
		*(ushort*)Module1.TA_les_felt(ar.Tabeller[1], 3) = 6;
		Assert.Equal(1, Program.Steg(ar, "10"));
		Assert.Equal(0, *(ushort*)Module1.TA_les_felt(ar.Tabeller[1], 3));
		Program.Stang(ar);
	}

	[Fact]
	public void Starten_avvisar_last_foretag_och_okant_steg()
	{
		// Exit codes seen here: 1 when the company cannot be opened, 2 for an unknown window or
		// step, and 0 when every step succeeds.
		Assert.Equal(1, Program.Main(new[] { data, "last", "foretag" }));
		Assert.Equal(2, Program.Main(new[] { data, "ab", "lista" }));
		Assert.Equal(2, Program.Main(new[] { data, "ab", "rekar", "oppna", "99" }));
		Assert.Equal(2, Program.Main(new[] { data, "ab", "foretag", "3=x" }));
		Assert.Equal(2, Program.Main(new[] { data, "ab", "rekar", "2=x" }));
		Assert.Equal(0, Program.Main(new[] { data, "ab", "rekar", "@3", "oppna" }));
		// A successful Main run persists the chosen year start to FORETAG.tab.
		Assert.EndsWith("\t2026-01", Rader("FORETAG.tab")[1]);
	}

	private void Starta()
	{
		Assert.True(Program.Starta(data, "ab"));
	}

	/// <summary>
	/// Encodes a month as ar * 12 + manad - 1; for example, (2025, 1) gives 24300 and (2025, 12)
	/// gives 24311. The ushort cast wraps after April 5461.
	/// </summary>
	private static ushort Period(int ar, int manad)
	{
		return (ushort)(ar * 12 + manad - 1);
	}

	/// <summary>
	/// The local is passed in and the returned pointer is dereferenced in the same frame, so the
	/// struct is copied out while the local is still alive.
	/// </summary>
	private static Potens.Period Aktuellt()
	{
		Potens.Period period;
		return *Module1.Systemdata_AktuelltAr(Module1.TI_hemta_systemdata(), &period);
	}

	private string[] Rader(string fil)
	{
		return File.ReadAllLines(Path.Combine(data, fil));
	}

	private void Skriv(string fil, params string[] rader)
	{
		File.WriteAllLines(Path.Combine(data, fil), rader);
	}

	/// <summary>
	/// Resets the cursor to 0, then reads rows with mode 1 until the status is not A_OK, asking for
	/// the icon of each row as it becomes current. This moves the cursor of the window's own table.
	/// </summary>
	private static uint[] Ikoner(Program.Fonster lista)
	{
		tabell_str* tab = lista.Tabeller[0];
		var ikoner = new System.Collections.Generic.List<uint>();
		Module1.TA_sett_cursor(tab, 0);
		while (Module1.TA_les_post(tab, 1) == TA_STATUS.A_OK)
		{
			ikoner.Add(Module1.Rekenskapsar_Ikon((CPBAdmin_rekenskapsar*)lista.Admin));
		}
		return ikoner.ToArray();
	}

	/// <summary>
	/// forleng_ar_del2 takes its table, cursor, skillnad and new length from Module1 globals, so
	/// all of them must be set before the call; the table is closed afterwards.
	/// </summary>
	private static void Forleng(INTERN_BELOPP* verden, int skillnad, int lengd)
	{
		Module1.g_budget = Program.OppnaTabell("BUDGET");
		Module1.TA_sett_cursor(Module1.g_budget, 1);
		Module1.g_skillnad = skillnad;
		Module1.ny_lengd1 = lengd;
		Module1.forleng_ar_del2(verden);
		Module1.TA_steng(Module1.g_budget);
	}

	private string Utdata(Action steg)
	{
		string fil = Path.Combine(data, "utdata.txt");
		// dup keeps a copy of descriptor 1 so that stdout can be restored after the redirect.
		int stdout = dup(1);
		using (FileStream ut = File.Create(fil))
		{
			// On Unix the SafeFileHandle value is the file descriptor, so dup2 makes descriptor 1
			// write into utdata.txt.
			dup2((int)ut.SafeFileHandle.DangerousGetHandle(), 1);
			steg();
			dup2(stdout, 1);
			close(stdout);
		}
		// The file is read only after the stream is disposed and descriptor 1 has been restored.
		return File.ReadAllText(fil);
	}

	[DllImport("libc")]
	private static extern int dup(int fd);

	[DllImport("libc")]
	private static extern int dup2(int fd, int fd2);

	[DllImport("libc")]
	private static extern int close(int fd);

	/// <summary>
	/// The field pointer is read as a NUL-terminated ANSI string.
	/// </summary>
	private static string Text(tabell_str* tab, ushort falt)
	{
		return Marshal.PtrToStringAnsi((IntPtr)Module1.TA_les_felt(tab, falt));
	}
}
