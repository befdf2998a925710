/*
 * xUnit tests that drive the reader through its callbacks and compare the ordered event log with
 * expected strings, using sample files copied next to the test binaries. Import records every
 * event, Changed writes a text-replaced copy of a sample, and Signed adds an enveloped XML
 * signature to one. The tests cover full and entry files, embedded attachments, signature checks
 * and rejected files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;
using SieReader;
using Xunit;

public class ReaderTests
{
    /// <summary>
    /// Sample files are looked up beside the test assembly, so they must be copied to the output
    /// folder.
    /// </summary>
    static readonly string Samples = Path.Combine(AppContext.BaseDirectory, "samples");

    static List<string> Import(Reader reader, string file)
    {
        List<string> log = new List<string>();
        reader.SetCallback_Foretag((kundnr, orgnr) => log.Add($"Foretag {kundnr} {orgnr}"));
        reader.SetCallback_Program((namn, version) => log.Add($"Program {namn} {version}"));
        reader.SetCallback_NyttKonto((kontonr, benamning) => log.Add($"NyttKonto {kontonr} {benamning}"));
        reader.SetCallback_NyIb((i, kontonr, balans) => log.Add($"NyIb {i} {kontonr} {balans}"));
        reader.SetCallback_NyttRes((i, kontonr, balans) => log.Add($"NyttRes {i} {kontonr} {balans}"));
        reader.SetCallback_SkapaVer((serie, nr, datum, text) => log.Add($"SkapaVer {serie} {nr} {datum} {text}"));
        reader.SetCallback_SkapaTrans((kontonr, datum, belopp) => log.Add($"SkapaTrans {kontonr} {datum} {belopp}"));
        reader.SetCallback_AdderaKst(kst => log.Add($"AdderaKst {kst}"));
        reader.SetCallback_AdderaProj(proj => log.Add($"AdderaProj {proj}"));
        reader.SetCallback_AdderaRadtext(radtext => log.Add($"AdderaRadtext {radtext}"));
        // SparaTrans and SparaVer log no argument, so the expected lists stay free of their
        // values.
        reader.SetCallback_SparaTrans(datum => log.Add("SparaTrans"));
        reader.SetCallback_SparaVer(nrmst => log.Add("SparaVer"));
        reader.SetCallback_AdderaFilVer(filnamn => log.Add($"AdderaFilVer {filnamn}"));
        reader.SetCallback_NyLeverantor((levnr, namn, orgnr) => log.Add($"NyLeverantor {levnr} {namn} {orgnr}"));
        reader.SetCallback_AdderaLevref((levnr, fakturanr, forfallodatum) => log.Add($"AdderaLevref {levnr} {fakturanr} {forfallodatum}"));
        reader.DoImport(file);
        return log;
    }

    /// <summary>
    /// Replace acts on every occurrence of from in the sample, not only the one a test targets.
    /// </summary>
    static string Changed(string name, string from, string to)
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, File.ReadAllText(Path.Combine(Samples, name)).Replace(from, to));
        return path;
    }

    [Fact]
    public void FullFile_GivesCompanyAccountsBalancesAndVouchersInOrder()
    {
        Reader reader = new Reader();
        string readOnlyFile = Path.GetTempFileName();
        File.Copy(Path.Combine(Samples, "sie.xml"), readOnlyFile, true);
        // Importing from a read-only copy shows that the import needs only read access to its
        // input.
        File.SetAttributes(readOnlyFile, FileAttributes.ReadOnly);
        // SkapaTrans 3010 has two spaces because that entry is expected to give an empty date;
        // attachment paths are built from the reader's own temporary directory.
        Assert.Equal(new[] {
            "Foretag 1001 556677-8899", "Program Bokföring 5.1",
            "NyttKonto 1930 Bank", "NyIb 0 1930 100.00", "NyttRes -1 1930 100.00",
            "NyttKonto 3010 Försäljning", "NyttRes -1 3010 -800.00",
            "SkapaVer A 1 20240115 Kontantförsäljning",
            "SkapaTrans 1930 20240116 250.00", "SparaTrans",
            "SkapaTrans 3010  -250.00", "AdderaKst KS1", "AdderaProj P1", "AdderaRadtext Sålda varor", "SparaTrans",
            "AdderaFilVer " + Path.Combine(reader.GetTemporaryDirectory(), "receipt.txt"), "SparaVer" },
            Import(reader, readOnlyFile));
    }

    [Fact]
    public void EntryFile_AlsoGivesTheSupplierAndInvoiceThatAnEntryPointsAt()
    {
        Reader reader = new Reader();
        Assert.Equal(new[] {
            "Foretag 1001 556677-8899", "Program Bokföring 5.1",
            "NyttKonto 2440 Leverantörsskulder", "NyttKonto 6110 Kontorsmateriel",
            "SkapaVer B 1 20240120 Faktura 4711",
            "SkapaTrans 6110  500.00", "AdderaKst KS1", "SparaTrans",
            "SkapaTrans 2440 20240120 -500.00", "NyLeverantor L7 Papper AB 556000-1234", "AdderaLevref L7 4711 20240228", "SparaTrans",
            "AdderaFilVer " + Path.Combine(reader.GetTemporaryDirectory(), "invoice.txt"), "SparaVer" },
            Import(reader, Path.Combine(Samples, "entry.xml")));
    }

    [Fact]
    public void EmbeddedFile_IsWrittenDecodedToTheTemporaryFolder_AndMayNotLeaveIt()
    {
        Reader reader = new Reader();
        Import(reader, Path.Combine(Samples, "sie.xml"));
        Assert.Equal("Kvitto 250 kr", File.ReadAllText(Path.Combine(reader.GetTemporaryDirectory(), "receipt.txt")));

        // Assert.Throws demands exactly System.Exception, so a derived exception type would fail
        // the test; the renamed attachment tries to climb out of the temporary folder.
        Exception e = Assert.Throws<Exception>(() => Import(new Reader(), Changed("sie.xml", "receipt.txt", "../x.txt")));
        Assert.Equal("Bilagan har ett ogiltigt filnamn: ../x.txt", e.Message);
    }

    static string Signed(RSA key, KeyInfoClause keyInfo)
    {
        // PreserveWhitespace keeps whitespace nodes, so the saved document still matches the
        // digest computed over it.
        XmlDocument doc = new XmlDocument { PreserveWhitespace = true };
        doc.Load(Path.Combine(Samples, "sie.xml"));
        SignedXml signedXml = new SignedXml(doc) { SigningKey = key };
        // An empty URI references the whole document; the enveloped transform leaves the Signature
        // element, appended afterwards, out of that digest.
        Reference reference = new Reference("");
        reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
        signedXml.AddReference(reference);
        // The caller picks how the key is published: an X.509 certificate or a bare RSA key value.
        signedXml.KeyInfo.AddClause(keyInfo);
        signedXml.ComputeSignature();
        doc.DocumentElement.AppendChild(doc.ImportNode(signedXml.GetXml(), true));
        string signedFile = Path.GetTempFileName();
        doc.Save(signedFile);
        return signedFile;
    }

    [Fact]
    public void VerifySignature_ChecksASignedFileAgainstATrustedCertificate_AndPassesAnUnsignedOne()
    {
        using RSA key = RSA.Create();
        using X509Certificate2 certificate = new CertificateRequest("CN=SieReader test", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)
            .CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(1));
        using X509Store trusted = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
        // The self-signed certificate goes into the current user's root store so it counts as
        // trusted; the finally block removes it even when an assertion fails.
        trusted.Open(OpenFlags.ReadWrite);
        trusted.Add(certificate);
        try
        {
            Reader reader = new Reader();
            string signedFile = Signed(key, new KeyInfoX509Data(certificate));
            Assert.True(reader.VerifySignature(signedFile));
            // Changing an amount after signing breaks the digest, so verification must fail.
            File.WriteAllText(signedFile, File.ReadAllText(signedFile).Replace("250.00", "260.00"));
            Assert.False(reader.VerifySignature(signedFile));
            using RSA ownKey = RSA.Create();
            // A valid signature whose key comes with no trusted certificate is still refused.
            Assert.False(reader.VerifySignature(Signed(ownKey, new RSAKeyValue(ownKey))));
            // A file with no signature at all is reported as valid.
            Assert.True(reader.VerifySignature(Path.Combine(Samples, "sie.xml")));
        }
        finally
        {
            trusted.Remove(certificate);
        }
    }

    [Fact]
    public void Refuses_AFileWithNeitherRoot_AndAFullFileWithNoPrimaryFiscalYear()
    {
        // Renaming SieEntry to Sie4 leaves a root the reader does not accept.
        Exception e = Assert.Throws<Exception>(() => Import(new Reader(), Changed("entry.xml", "SieEntry", "Sie4")));
        Assert.Equal("Filen kan inte läsas in, eftersom den varken har <Sie> eller <SieEntry> som rotobjekt.", e.Message);

        // Deleting the primary attribute leaves the full file with no primary fiscal year.
        e = Assert.Throws<Exception>(() => Import(new Reader(), Changed("sie.xml", " primary=\"true\"", "")));
        Assert.Equal("Filen saknar primärt räkenskapsår.", e.Message);
    }
}
