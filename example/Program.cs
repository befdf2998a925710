/*
 * Console front end for the reader: it registers a printing callback for each of fifteen import
 * events, then checks the signature of the file named by the first argument and imports that file.
 * The signature result is only printed, so the import runs whether or not the check passes. Any
 * exception, including the one from a missing argument, ends up as its message on the console.
 */
using System;
using SieReader;

Reader reader = new Reader();
reader.SetCallback_Foretag((kundnr, orgnr) => Console.WriteLine($"Foretag {kundnr} {orgnr}"));
reader.SetCallback_Program((namn, version) => Console.WriteLine($"Program {namn} {version}"));
reader.SetCallback_NyttKonto((kontonr, benamning) => Console.WriteLine($"NyttKonto {kontonr} {benamning}"));
reader.SetCallback_NyIb((i, kontonr, balans) => Console.WriteLine($"NyIb {i} {kontonr} {balans}"));
reader.SetCallback_NyttRes((i, kontonr, balans) => Console.WriteLine($"NyttRes {i} {kontonr} {balans}"));
reader.SetCallback_SkapaVer((serie, nr, datum, text) => Console.WriteLine($"SkapaVer {serie} {nr} {datum} {text}"));
reader.SetCallback_SkapaTrans((kontonr, datum, belopp) => Console.WriteLine($"SkapaTrans {kontonr} {datum} {belopp}"));
reader.SetCallback_AdderaKst(kst => Console.WriteLine($"AdderaKst {kst}"));
reader.SetCallback_AdderaProj(proj => Console.WriteLine($"AdderaProj {proj}"));
reader.SetCallback_AdderaRadtext(radtext => Console.WriteLine($"AdderaRadtext {radtext}"));
reader.SetCallback_SparaTrans(datum => Console.WriteLine($"SparaTrans {datum}"));
reader.SetCallback_SparaVer(nrmst => Console.WriteLine($"SparaVer {nrmst}"));
reader.SetCallback_AdderaFilVer(filnamn => Console.WriteLine($"AdderaFilVer {filnamn}"));
reader.SetCallback_NyLeverantor((levnr, namn, orgnr) => Console.WriteLine($"NyLeverantor {levnr} {namn} {orgnr}"));
reader.SetCallback_AdderaLevref((levnr, fakturanr, forfallodatum) => Console.WriteLine($"AdderaLevref {levnr} {fakturanr} {forfallodatum}"));

try
{
    // With no arguments, args[0] throws IndexOutOfRangeException, which the catch below prints
    // like any reader error.
    Console.WriteLine($"VerifySignature {reader.VerifySignature(args[0])}");
    reader.DoImport(args[0]);
}
catch (Exception e)
{
    Console.WriteLine(e.Message);
}
