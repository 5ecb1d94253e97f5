/*
 * Opens a company by short name in a data directory and prints its register fields and its
 * current, previous and next year periods. It then builds one of three native admin objects
 * (foretag, rekar, rekaregenskaper), wrapped in a Fonster of delegates. Each extra command-line
 * argument is applied to it as a step, every row of the table the admin reports is printed, and
 * everything is torn down. Main calls Starta, Oppna, Steg per step, Skriv and Stang in that order,
 * and the Fonster carries the native pointers they share. Exit codes are 0 on success, 1 when the
 * company cannot be opened and 2 for usage.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal static unsafe class Program
{
	/// <summary>
	/// A command writes its one-byte result through resultat, which Steg prints and returns as the
	/// step's value.
	/// </summary>
	internal delegate void Kommando(CPBAdmin* adm, byte* resultat);

	internal delegate void HamtaTabell(CPBAdmin* adm, tabell_str** tab);

	internal delegate string Rad(tabell_str* tab);

	/// <summary>
	/// Per-window bundle built by Oppna; Villkor, Falt and Oppna stay null for windows that lack
	/// that feature, and Steg checks for null before using them.
	/// </summary>
	internal class Fonster
	{
		internal CPBAdmin* Admin;
		internal tabell_str*[] Tabeller;
		/// <summary>
		/// Table closed with StangRekar after the admin is freed: the register table for foretag,
		/// the second REKAR handle otherwise.
		/// </summary>
		internal tabell_str* Kvar;
		internal Kommando[] Kommandon;
		/// <summary>
		/// Maps a command number to a prerequisite command; for rekar, step "4" first runs command
		/// 3 and is refused if that returns 0.
		/// </summary>
		internal Dictionary<int, int> Villkor;
		/// <summary>
		/// Field numbers that a FALT=TEXT step may write, always into Tabeller[0].
		/// </summary>
		internal ushort[] Falt;
		internal HamtaTabell Tabell;
		internal Rad Rad;
		internal Func<string> Logg;
		internal Func<byte> Oppna;
		internal Action Stang;
	}

	internal static int Main(string[] args)
	{
		// The third argument must name one of the three windows; anything else prints usage and
		// returns 2.
		if (args.Length < 3 || Array.IndexOf(new[] { "foretag", "rekar", "rekaregenskaper" }, args[2]) < 0)
		{
			return Anvandning();
		}
		if (!Starta(args[0], args[1]))
		{
			Console.WriteLine("företaget " + args[1] + " finns inte i " + args[0] + " eller är låst");
			return 1;
		}
		Fonster fonster = Oppna(args[2]);
		// Steps start at the fourth argument; only an unrecognised step returns a negative value
		// and aborts with usage.
		for (int i = 3; i < args.Length; i++)
		{
			if (Steg(fonster, args[i]) < 0)
			{
				return Anvandning();
			}
		}
		Skriv(fonster);
		Stang(fonster);
		return 0;
	}

	private static int Anvandning()
	{
		Console.WriteLine("användning: Foretag.exe DATA KORTNAMN foretag|rekar|rekaregenskaper [@RAD|KOMMANDO|oppna|FALT=TEXT ...]");
		return 2;
	}

	internal static bool Starta(string data, string kortnamn)
	{
		// ANSI copies are needed for the native calls and are freed right after opening.
		IntPtr katalog = Marshal.StringToHGlobalAnsi(data), namn = Marshal.StringToHGlobalAnsi(kortnamn);
		Module1.TA_sett_filkatalog((sbyte*)katalog);
		byte oppnat = Module1.OppnaForetagKortnamn((sbyte*)namn, false);
		Marshal.FreeHGlobal(katalog);
		Marshal.FreeHGlobal(namn);
		if (oppnat == 0)
		{
			return false;
		}
		tabell_str* foretag = Module1.TI_hemta_foretagsreg();
		Console.WriteLine("företag " + Text(foretag, 1) + " " + Text(foretag, 2));
		Module1.StangRekar(&foretag);
		SYSTEMDATA* systemdata = Module1.TI_hemta_systemdata();
		Potens.Period period;
		Console.WriteLine("aktuellt år " + Ar(*Module1.Systemdata_AktuelltAr(systemdata, &period)));
		Console.WriteLine("föregående år " + Ar(*Module1.Systemdata_ForegaendeAr(systemdata, &period)));
		Console.WriteLine("nästa år " + Ar(*Module1.Systemdata_NastaAr(systemdata, &period)));
		return true;
	}

	internal static Fonster Oppna(string namn)
	{
		// Raw native block cast to whichever admin type is chosen and initialised in place by its
		// Construct call; Stang later releases it with OperatorDelete.
		CPBAdmin* admin = (CPBAdmin*)Module1.OperatorNew(152);
		if (namn == "foretag")
		{
			CPBAdmin_foretagsegenskaper* foretagsegenskaper = (CPBAdmin_foretagsegenskaper*)admin;
			tabell_str* foretag = Module1.TI_hemta_foretagsreg();
			Module1.Foretagsegenskaper_Construct(foretagsegenskaper, foretag);
			return new Fonster
			{
				Admin = admin,
				Tabeller = new[] { foretag },
				Kvar = foretag,
				Kommandon = new Kommando[] { Module1.Foretagsegenskaper_Kommando1, Module1.Foretagsegenskaper_Kommando2, Module1.Foretagsegenskaper_Kommando3, Module1.Foretagsegenskaper_Kommando4, Module1.Foretagsegenskaper_Kommando5, Module1.Foretagsegenskaper_Kommando6, Module1.Foretagsegenskaper_Kommando7, Module1.Foretagsegenskaper_Kommando8, Module1.Foretagsegenskaper_Kommando9, Module1.Foretagsegenskaper_Kommando10, Module1.Foretagsegenskaper_Kommando11, Module1.Foretagsegenskaper_Kommando12 },
				Falt = new ushort[] { 2, 4 },
				Tabell = Module1.Foretagsegenskaper_HamtaTabell,
				Rad = tab => Text(tab, 1) + "\t" + Text(tab, 2) + "\t" + *(byte*)Module1.TA_les_felt(tab, 3) + "\t" + Text(tab, 4),
				Logg = () => Module1.Foretagsegenskaper_Loggas(foretagsegenskaper) ? Module1.Foretagsegenskaper_LoggObjektTyp(foretagsegenskaper) + " " + Module1.Foretagsegenskaper_LoggKontext(foretagsegenskaper) : null,
				Stang = () => Module1.Foretagsegenskaper_Destruct(foretagsegenskaper),
			};
		}
		if (namn == "rekar")
		{
			CPBAdmin_rekenskapsar* rekenskapsar = (CPBAdmin_rekenskapsar*)admin;
			// Two separate handles on the same REKAR table are handed to the constructor, so their
			// cursors move independently.
			tabell_str* lista = OppnaTabell("REKAR"), nytt = OppnaTabell("REKAR");
			Module1.Rekenskapsar_Construct(rekenskapsar, lista, nytt);
			return new Fonster
			{
				Admin = admin,
				Tabeller = new[] { lista, nytt },
				Kvar = nytt,
				Kommandon = new Kommando[] { Module1.Rekenskapsar_Kommando1, Module1.Rekenskapsar_Kommando2, Module1.Rekenskapsar_Kommando3, Module1.Rekenskapsar_Kommando4, Module1.Rekenskapsar_Kommando5, Module1.Rekenskapsar_Kommando6, Module1.Rekenskapsar_Kommando7, Module1.Rekenskapsar_Kommando8 },
				Villkor = new Dictionary<int, int> { { 4, 3 }, { 5, 3 } },
				Tabell = Module1.Rekenskapsar_HamtaTabell,
				Rad = tab => Rekar(tab) + "\t" + Module1.Rekenskapsar_Ikon(rekenskapsar),
				Logg = () => Module1.Rekenskapsar_Loggas(rekenskapsar) ? Module1.Rekenskapsar_LoggObjektTyp(rekenskapsar) + " " + Module1.Rekenskapsar_LoggKontext(rekenskapsar) : null,
				Oppna = () => Module1.Rekenskapsar_Oppna(rekenskapsar),
				Stang = () =>
				{
					Module1.Rekenskapsar_Stang(rekenskapsar);
					Module1.Rekenskapsar_Destruct(rekenskapsar);
				},
			};
		}
		CPBAdmin_rekenskapsarsegenskaper* egenskaper = (CPBAdmin_rekenskapsarsegenskaper*)admin;
		tabell_str* rekar = OppnaTabell("REKAR"), post = OppnaTabell("REKAR");
		Module1.Rekenskapsarsegenskaper_Construct(egenskaper, rekar, post, 1);
		return new Fonster
		{
			Admin = admin,
			Tabeller = new[] { rekar, post },
			Kvar = post,
			Kommandon = new Kommando[] { Module1.Rekenskapsarsegenskaper_Kommando1, Module1.Rekenskapsarsegenskaper_Kommando2, Module1.Rekenskapsarsegenskaper_Kommando3, Module1.Rekenskapsarsegenskaper_Kommando4, Module1.Rekenskapsarsegenskaper_Kommando5, Module1.Rekenskapsarsegenskaper_Kommando6, Module1.Rekenskapsarsegenskaper_Kommando7, Module1.Rekenskapsarsegenskaper_Kommando8, Module1.Rekenskapsarsegenskaper_Kommando9, Module1.Rekenskapsarsegenskaper_Kommando10, Module1.Rekenskapsarsegenskaper_Kommando11, Module1.Rekenskapsarsegenskaper_Kommando12, Module1.Rekenskapsarsegenskaper_Kommando13, Module1.Rekenskapsarsegenskaper_Kommando14 },
			Villkor = new Dictionary<int, int> { { 12, 7 }, { 13, 7 } },
			Tabell = Module1.Rekenskapsarsegenskaper_HamtaTabell,
			Rad = Rekar,
			Logg = () => Module1.Rekenskapsarsegenskaper_Loggas(egenskaper) ? Module1.Rekenskapsarsegenskaper_LoggObjektTyp(egenskaper) + " " + Module1.Rekenskapsarsegenskaper_LoggKontext(egenskaper) : null,
			Stang = () =>
			{
				Module1.Rekenskapsarsegenskaper_Stang(egenskaper);
				Module1.Rekenskapsarsegenskaper_Destruct(egenskaper);
			},
		};
	}

	internal static int Steg(Fonster fonster, string steg)
	{
		int n;
		// "@N" positions every table's cursor at N; N must be non-negative, and the ushort cast
		// wraps, so "@65536" becomes 0.
		if (steg.StartsWith("@") && int.TryParse(steg.Substring(1), out n) && n >= 0)
		{
			for (int i = 0; i < fonster.Tabeller.Length; i++)
			{
				Module1.TA_sett_cursor(fonster.Tabeller[i], (ushort)n);
			}
			return 1;
		}
		// Only rekar sets Oppna; elsewhere "oppna" falls through, fails to parse as a number and
		// yields -1.
		if (steg == "oppna" && fonster.Oppna != null)
		{
			return fonster.Oppna();
		}
		int likhet = steg.IndexOf('=');
		ushort falt;
		// "2=ABC" on foretag writes "ABC" into field 2; the text may be empty, but the field must
		// be listed in Falt.
		if (likhet > 0 && fonster.Falt != null && ushort.TryParse(steg.Substring(0, likhet), out falt) && Array.IndexOf(fonster.Falt, falt) >= 0)
		{
			IntPtr text = Marshal.StringToHGlobalAnsi(steg.Substring(likhet + 1));
			Module1.TA_skriv_felt(fonster.Tabeller[0], falt, (void*)text);
			Marshal.FreeHGlobal(text);
			return 1;
		}
		// Command numbers are 1-based, so "1" runs Kommandon[0].
		if (!int.TryParse(steg, out n) || n < 1 || n > fonster.Kommandon.Length)
		{
			return -1;
		}
		int villkor;
		// The prerequisite runs as a normal step, printing its own result, before this command is
		// considered.
		if (fonster.Villkor != null && fonster.Villkor.TryGetValue(n, out villkor) && Steg(fonster, villkor.ToString()) == 0)
		{
			Console.WriteLine("kommando " + n + ": nekad");
			return 0;
		}
		byte resultat;
		// The byte result makes the return range 0–255, so a command can never abort Main.
		fonster.Kommandon[n - 1](fonster.Admin, &resultat);
		Console.WriteLine("kommando " + n + ": " + resultat);
		// The log line is queried after every command and printed only when the admin reports
		// something to log.
		string logg = fonster.Logg();
		if (logg != null)
		{
			Console.WriteLine("logg " + logg);
		}
		return resultat;
	}

	internal static void Skriv(Fonster fonster)
	{
		tabell_str* tab;
		// The admin chooses which table to list; the cursor is reset to 0 and rows are read until
		// the status is no longer A_OK.
		fonster.Tabell(fonster.Admin, &tab);
		Module1.TA_sett_cursor(tab, 0);
		while (Module1.TA_les_post(tab, 1) == TA_STATUS.A_OK)
		{
			Console.WriteLine(fonster.Rad(tab));
		}
	}

	internal static void Stang(Fonster fonster)
	{
		// The admin is closed and destructed before its memory is freed, and the remaining table
		// is closed last.
		fonster.Stang();
		Module1.OperatorDelete(fonster.Admin);
		// Copied to a local because the address of a class field cannot be taken without pinning.
		tabell_str* kvar = fonster.Kvar;
		Module1.StangRekar(&kvar);
	}

	internal static tabell_str* OppnaTabell(string namn)
	{
		IntPtr str = Marshal.StringToHGlobalAnsi(namn);
		tabell_str* tab = Module1.TA_oppna((sbyte*)str, 0);
		Marshal.FreeHGlobal(str);
		return tab;
	}

	private static string Text(tabell_str* tab, ushort i)
	{
		return Marshal.PtrToStringAnsi((IntPtr)Module1.TA_les_felt(tab, i));
	}

	private static string Period(ushort period)
	{
		// TA fills a 16-byte stack buffer, and new string reads it up to the terminating zero.
		sbyte* str = stackalloc sbyte[16];
		Module1.DA_period_till_str(period, str);
		return new string(str);
	}

	private static string Ar(Potens.Period period)
	{
		// A period with either bound 0 is shown as "inget".
		return period.start == 0 || period.slut == 0 ? "inget" : Period(period.start) + " - " + Period(period.slut);
	}

	private static string Rekar(tabell_str* tab)
	{
		// Tab-separated row of fields 1 and 2 as periods, field 3 as a number and field 7 as a
		// byte.
		return Period(*(ushort*)Module1.TA_les_felt(tab, 1)) + "\t" + Period(*(ushort*)Module1.TA_les_felt(tab, 2)) + "\t" + *(ushort*)Module1.TA_les_felt(tab, 3) + "\t" + *(byte*)Module1.TA_les_felt(tab, 7);
	}
}
