/*
 * Reads an accounting XML file and reports its contents to handlers the caller has registered.
 * Register handlers with the SetCallback_ methods before calling DoImport. DoImport tries the
 * SieEntry root first and falls back to the Sie root, then passes the model to ImportSieEntry or
 * ImportSie. Both walk the model in a fixed order: company, program and accounts (plus opening and
 * closing balances for Sie), then one voucher per journal entry with its ledger rows and attached
 * files. Embedded files are written to a temporary directory that lasts as long as the Reader.
 * VerifySignature is separate from the import and checks the XML signatures in a file.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml.Serialization;

namespace SieReader
{
    public class Reader
    {
        #region delegates
        /// <summary>
        /// Every value reaches handlers as a string. Dates are formatted as yyyyMMdd, or passed as
        /// "" when a ledger date is absent. Amounts come from decimal.ToString(), so the decimal
        /// separator follows the current culture.
        /// </summary>
        public delegate void DelForetag(string kundnr, string orgnr);
        public delegate void DelProgram(string namn, string version);
        public delegate void DelNyttKonto(string kontonr, string benamning);
        public delegate void DelSkapaVer(string serie, string nr, string datum, string text);
        public delegate void DelSkapaTrans(string kontonr, string daTranDatum, string belopp);
        public delegate void DelSparaVer(string _nrmst);
        public delegate void DelAdderaObjekt(string kategori, string objektref);
        public delegate void DelAdderaRadtext(string radtext);
        public delegate void DelAdderaFil(string filnamn);
        public delegate void DelAdderaFilVer(string filnamn);
        public delegate void DelAdderaKst(string kst);
        public delegate void DelAdderaProj(string projekt);
        public delegate void DelAdderaSpec(string specnr, string specradnr, string radtext);
        public delegate void DelNyttRes(string i, string kontonr, string balans);
        public delegate void DelNyIb(string i, string kontonr, string balans);
        public delegate void DelNyttObjekt(string kategori, string nr, string namn);
        public delegate void DelSparaTrans(string daTranDatum);
        public delegate void DelSettKontoplanstyp(string Contonr);
        public delegate void DelSettJemfbel(string flagga);
        public delegate void DelAdderaLevref(string Leverantornr, string Fakturanr, string Forfallodatum);
        public delegate void DelNyLeverantor(string Leverantornr, string Levnamn, string Orgnr);
        #endregion


        /// <summary>
        /// Each field stays null until a handler is registered. Every invocation uses ?.Invoke, so
        /// an event with no handler is skipped without error.
        /// </summary>
        private DelForetag _Foretag;
        private DelProgram _Program;
        private DelNyttKonto _NyttKonto;
        private DelSkapaVer _SkapaVer;
        private DelSparaVer _SparaVer;
        private DelSkapaTrans _SkapaTrans;
        private DelAdderaObjekt _AdderaObjekt;
        private DelAdderaRadtext _AdderaRadtext;
        private DelAdderaFil _AdderaFil;
        private DelAdderaFilVer _AdderaFilVer;
        private DelAdderaKst _AdderaKst;
        private DelAdderaProj _AdderaProj;
        private DelAdderaSpec _AdderaSpec;
        private DelNyttRes _NyttRes;
        private DelNyIb _NyIb;
        private DelNyttObjekt _NyttObjekt;
        private DelSparaTrans _SparaTrans;
        private DelSettKontoplanstyp _SettKontoplanstyp;
        private DelSettJemfbel _SettJemfbel;
        private DelAdderaLevref _AdderaLevref;
        private DelNyLeverantor _NyLeverantor;

        /// <summary>
        /// All SetCallback_ methods combine with +=, so handlers accumulate. Registering the same
        /// delegate twice makes it run twice per event, and this class offers no way to remove a
        /// handler.
        /// </summary>
        public void SetCallback_Foretag(DelForetag del)
        {
            _Foretag += del;
        }
        public void SetCallback_Program(DelProgram del)
        {
            _Program += del;
        }
        public void SetCallback_NyttKonto(DelNyttKonto del)
        {
            _NyttKonto += del;
        }
        public void SetCallback_SkapaVer(DelSkapaVer skapaVer)
        {
            _SkapaVer += skapaVer;
        }
        public void SetCallback_SparaVer(DelSparaVer del)
        {
            _SparaVer += del;
        }
        public void SetCallback_SkapaTrans(DelSkapaTrans del)
        {
            _SkapaTrans += del;
        }
        public void SetCallback_AdderaObjekt(DelAdderaObjekt del)
        {
            _AdderaObjekt += del;
        }
        public void SetCallback_AdderaRadtext(DelAdderaRadtext del)
        {
            _AdderaRadtext += del;
        }
        public void SetCallback_AdderaFil(DelAdderaFil del)
        {
            _AdderaFil += del;
        }
        public void SetCallback_AdderaFilVer(DelAdderaFilVer del)
        {
            _AdderaFilVer += del;
        }
        public void SetCallback_AdderaKst(DelAdderaKst del)
        {
            _AdderaKst += del;
        }
        public void SetCallback_AdderaProj(DelAdderaProj del)
        {
            _AdderaProj += del;
        }
        public void SetCallback_AdderaSpec(DelAdderaSpec del)
        {
            _AdderaSpec += del;
        }
        public void SetCallback_NyttRes(DelNyttRes del)
        {
            _NyttRes += del;
        }
        public void SetCallback_NyIb(DelNyIb del)
        {
            _NyIb += del;
        }
        public void SetCallback_NyttObjekt(DelNyttObjekt del)
        {
            _NyttObjekt += del;
        }
        public void SetCallback_SparaTrans(DelSparaTrans del)
        {
            _SparaTrans += del;
        }
        public void SetCallback_SettKontoplanstyp(DelSettKontoplanstyp del)
        {
            _SettKontoplanstyp += del;
        }
        public void SetCallback_SettJemfbel(DelSettJemfbel del)
        {
            _SettJemfbel += del;
        }
        public void SetCallback_NyLeverantor(DelNyLeverantor del)
        {
            _NyLeverantor += del;
        }
        public void SetCallback_AdderaLevref(DelAdderaLevref del)
        {
            _AdderaLevref += del;
        }
        
        /// <summary>
        /// XmlSerializer.Deserialize throws InvalidOperationException when the root element does
        /// not match the type. The first attempt swallows that exception and leaves the model null,
        /// which sends control to the Sie attempt. A failure there ends the import with a general
        /// Exception.
        /// </summary>
        public void DoImport(string filnamn)
        {
            using (System.IO.FileStream fs = new System.IO.FileStream(filnamn, System.IO.FileMode.Open, System.IO.FileAccess.Read)) {
                XmlSerializer serializer = new XmlSerializer(typeof(SieEntry));
                SieEntry sieentrymodel = null;
                try { 
                    sieentrymodel = (SieEntry) serializer.Deserialize(fs);
                } catch (InvalidOperationException)
                {
                    
                }
                if (sieentrymodel != null) {
                    ImportSieEntry(sieentrymodel);
                    return;
                }
            }
            // The file is opened a second time because the first stream was partly read and has
            // already been disposed by its using block.
            using (System.IO.FileStream fs = new System.IO.FileStream(filnamn, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Sie));
                Sie siemodel;
                try { 
                    siemodel = (Sie)serializer.Deserialize(fs);
                }
                catch (InvalidOperationException)
                {
                    throw new Exception("Filen kan inte läsas in, eftersom den varken har <Sie> eller <SieEntry> som rotobjekt.");
                }
                if (siemodel != null)
                {
                    ImportSie(siemodel);
                }
                return;
            }
        }

        /// <summary>
        /// Reads the year from characters 0–3 and the month from characters 5–6, skipping character
        /// 4 whatever it holds. Example: "2023-07" gives 1 July 2023. A string shorter than 7
        /// characters throws ArgumentOutOfRangeException, and non-digits throw FormatException.
        /// </summary>
        private System.DateTime FromYyyyMm(string datestr)
        {
            int year = Int32.Parse(datestr.Substring(0, 4));
            int month = Int32.Parse(datestr.Substring(5,2));
            return new System.DateTime(year, month, 1);
        }

        /// <summary>
        /// Returns the start of the first fiscal year flagged primary, so the order of FiscalYears
        /// decides which one wins if several are flagged. If none is flagged it throws, after
        /// ImportSie has already fired the company and program callbacks.
        /// </summary>
        private System.DateTime GetPrimaryFiscalYearStart(Sie siemodel)
        {
            foreach (FiscalYearType fiscalyear in siemodel.FileInfo.FiscalYears)
            {
                if(fiscalyear.primary)
                {
                    return FromYyyyMm(fiscalyear.start);
                }
            }
            throw new Exception("Filen saknar primärt räkenskapsår.");
        }

        public void ImportSie(Sie siemodel)
        {
            _Foretag?.Invoke(siemodel.FileInfo.Company.clientId,
                             siemodel.FileInfo.Company.organizationId);
            
            _Program?.Invoke(siemodel.FileInfo.SoftwareProduct.name,
                             siemodel.FileInfo.SoftwareProduct.version);

            // Computed once before the account loop, because each account's balance filter in
            // GetBalancesForAccount compares against this date.
            System.DateTime pfyStart = GetPrimaryFiscalYearStart(siemodel);

            foreach (AccountType account in siemodel.Accounts)
            {
                _NyttKonto?.Invoke(account.id,
                                   account.name);
                GetBalancesForAccount(account, pfyStart);
            }

            foreach (JournalType journalpart in siemodel.Journal)
            {
                foreach (JournalEntryType journalentry in journalpart.JournalEntry)
                {
                    // Opens a voucher. The journal id and the entry id are passed as series and
                    // number. Every row callback that follows belongs to this voucher until
                    // SparaVer fires.
                    _SkapaVer?.Invoke(journalpart.id, journalentry.id, journalentry.journalDate.ToString("yyyyMMdd"), journalentry.text);
                    foreach (LedgerEntryType ledgerentry in journalentry.LedgerEntry)
                    {
                        // An overstruck row is skipped completely: neither SkapaTrans nor
                        // SparaTrans fires for it.
                        if (ledgerentry.Overstrike != null)
                        {
                            continue;
                        }

                        // When ledgerDateSpecified is false, "" is passed instead of formatting
                        // the unset DateTime, which would give "00010101".
                        if (ledgerentry.ledgerDateSpecified)
                        {
                            _SkapaTrans?.Invoke(ledgerentry.accountId, ledgerentry.ledgerDate.ToString("yyyyMMdd"), ledgerentry.amount.ToString());
                        }
                        else
                        {
                            _SkapaTrans?.Invoke(ledgerentry.accountId, "", ledgerentry.amount.ToString());
                        }
                        if (ledgerentry.ObjectReference != null)
                        {
                            foreach (ObjectReferenceType objref in ledgerentry.ObjectReference)
                            {
                                // Only dimension ids "1" and "6" are forwarded, to AdderaKst and
                                // AdderaProj respectively. References with any other dimId are
                                // ignored.
                                if (objref.dimId == "1")
                                {
                                    _AdderaKst?.Invoke(objref.objectId);
                                }
                                else if (objref.dimId == "6")
                                {
                                    _AdderaProj?.Invoke(objref.objectId);
                                }
                            }
                        }
                        if (ledgerentry.text != null)
                        {
                            _AdderaRadtext?.Invoke(ledgerentry.text);
                        }
                        // Fires after every add-callback for this row, so a handler can buffer
                        // what it receives from SkapaTrans onward and commit it here.
                        _SparaTrans?.Invoke("");
                    }
                    // Attached files are reported after all rows of the entry and before SparaVer
                    // closes it.
                    if (journalentry.VoucherReference != null)
                    {
                        foreach (VoucherReferenceType voucher in journalentry.VoucherReference)
                        {
                            AddVoucher(siemodel, voucher.documentId);
                        }
                    }
                    _SparaVer?.Invoke("");
                }
            }
        }

        /// <summary>
        /// Created lazily on first use and reused for every import by this instance. This class
        /// never deletes it.
        /// </summary>
        private string tempDirectory;

        public string GetTemporaryDirectory()
        {
            if (tempDirectory == null)
            {
                // GetRandomFileName supplies a random directory name under the system temp path.
                // CreateDirectory makes it at once, so later writes into it succeed.
                tempDirectory = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());
                System.IO.Directory.CreateDirectory(tempDirectory);
            }
            return tempDirectory;
        }

        /// <summary>
        /// Resolves fileName inside the temporary directory and throws if the full path falls
        /// outside it. Two cases are caught: names such as "..\x", and absolute names, which
        /// Path.Combine returns unchanged. The trailing separator on basePrefix stops a sibling
        /// such as "tmpabc2" from matching the base "tmpabc". The comparison ignores case.
        /// </summary>
        private string GetEmbeddedFilePath(string fileName)
        {
            string baseDir = System.IO.Path.GetFullPath(GetTemporaryDirectory());
            string fullPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(baseDir, fileName));
            string basePrefix = baseDir.TrimEnd(System.IO.Path.DirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
            if (!fullPath.StartsWith(basePrefix, StringComparison.OrdinalIgnoreCase))
            {
                throw new Exception("Bilagan har ett ogiltigt filnamn: " + fileName);
            }
            return fullPath;
        }

        /// <summary>
        /// Scans every document and compares the exact runtime type, so subclasses of
        /// EmbeddedFileType and other document kinds are ignored. Every embedded file whose id
        /// matches is written and reported, so duplicate ids produce several AdderaFilVer calls.
        /// </summary>
        private void AddVoucher(Sie siemodel, string dokid)
        {
            foreach (object document in siemodel.Documents)
            {
                if (document.GetType() == typeof(EmbeddedFileType))
                {
                    EmbeddedFileType embeddedfile = (EmbeddedFileType)document;
                    if (embeddedfile.id == dokid)
                    {
                        string fullFileName = GetEmbeddedFilePath(embeddedfile.fileName);
                        // WriteAllBytes overwrites an existing file, so two attachments with the
                        // same fileName leave only the last one on disk. Each is still reported.
                        File.WriteAllBytes(fullFileName, embeddedfile.Value);
                        _AdderaFilVer?.Invoke(fullFileName);
                    }
                }
            }
        }

        /// <summary>
        /// Same lookup as AddVoucher, applied to the documents of a SieEntry model.
        /// </summary>
        private void AddVoucherEntry(SieEntry siemodel, string dokid)
        {
            foreach (object document in siemodel.Documents)
            {
                if (document.GetType() == typeof(EmbeddedFileType))
                {
                    EmbeddedFileType embeddedfile = (EmbeddedFileType)document;
                    if (embeddedfile.id == dokid)
                    {
                        string fullFileName = GetEmbeddedFilePath(embeddedfile.fileName);
                        File.WriteAllBytes(fullFileName, embeddedfile.Value);
                        _AdderaFilVer?.Invoke(fullFileName);
                    }
                }
            }
        }

        /// <summary>
        /// Items and ItemsElementName are parallel arrays: the element name at index i decides
        /// which balance kind Items[i] holds. Only account-level balances count, meaning those with
        /// no ObjectReference. A closing balance is reported only when its month is the one before
        /// the primary fiscal year start, and an opening balance only when its month equals that
        /// start. Example: with pfyStart 2023-01-01, a closing balance for "2022-12" fires
        /// NyttRes("-1", …) and an opening balance for "2023-01" fires NyIb("0", …). All other
        /// balances are ignored.
        /// </summary>
        public void GetBalancesForAccount(AccountType account, System.DateTime pfyStart)
        {
            if (account.Items == null)
            {
                return;
            }
            // GetUpperBound(0) is Length - 1, so the loop visits every index, and ItemsElementName
            // must be at least as long as Items.
            for (int i = 0; i <= account.Items.GetUpperBound(0); i++)
            {
                switch (account.ItemsElementName[i])
                {
                    case ItemsChoiceType3.ClosingBalance:
                        BaseBalanceType closingBalance = (BaseBalanceType)account.Items[i];
                        if (closingBalance.ObjectReference == null && FromYyyyMm(closingBalance.month) == pfyStart.AddMonths(-1))
                        {
                            _NyttRes?.Invoke("-1", account.id,
                                                   closingBalance.amount.ToString());
                        }
                        break;
                    case ItemsChoiceType3.OpeningBalance:
                        BaseBalanceType openingBalance = (BaseBalanceType)account.Items[i];
                        if (openingBalance.ObjectReference == null && FromYyyyMm(openingBalance.month) == pfyStart)
                        {
                            _NyIb?.Invoke("0", account.id,
                                                   openingBalance.amount.ToString());
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Follows the same callback order as ImportSie but reports no balances. Journal may be
        /// null. Supplier invoice links from SubdividedAccountObjectReference are also resolved,
        /// and they fire within the row before its text and SparaTrans.
        /// </summary>
        public void ImportSieEntry(SieEntry siemodel)
        {
            _Foretag?.Invoke(siemodel.FileInfo.Company.clientId,
                             siemodel.FileInfo.Company.organizationId);

            _Program?.Invoke(siemodel.FileInfo.SoftwareProduct.name,
                             siemodel.FileInfo.SoftwareProduct.version);

            foreach (AccountTypeEntry account in siemodel.Accounts)
            {
                _NyttKonto?.Invoke(account.id,
                                   account.name);
            }

            if (siemodel.Journal != null)
            {
                foreach (JournalTypeEntry journalpart in siemodel.Journal)
                {
                    foreach (JournalEntryTypeEntry journalentry in journalpart.JournalEntry)
                    {
                        _SkapaVer?.Invoke(journalpart.id, journalentry.id, journalentry.journalDate.ToString("yyyyMMdd"), journalentry.text);
                        foreach (LedgerEntryTypeEntry ledgerentry in journalentry.LedgerEntry)
                        {
                            if (ledgerentry.ledgerDateSpecified)
                            {
                                _SkapaTrans?.Invoke(ledgerentry.accountId, ledgerentry.ledgerDate.ToString("yyyyMMdd"), ledgerentry.amount.ToString());
                            }
                            else
                            {
                                _SkapaTrans?.Invoke(ledgerentry.accountId, "", ledgerentry.amount.ToString());
                            }
                            if (ledgerentry.ObjectReference != null)
                            {
                                foreach (ObjectReferenceType objref in ledgerentry.ObjectReference)
                                {
                                    if (objref.dimId == "1")
                                    {
                                        _AdderaKst?.Invoke(objref.objectId);
                                    }
                                    else if (objref.dimId == "6")
                                    {
                                        _AdderaProj?.Invoke(objref.objectId);
                                    }
                                }
                            }
                            if (ledgerentry.SubdividedAccountObjectReference != null)
                            {
                                foreach (SubdividedAccountObjectReferenceType subaccountobjectreference in ledgerentry.SubdividedAccountObjectReference)
                                {
                                    // The row's accountId is passed along so that only supplier
                                    // invoice groups kept on that account are searched.
                                    AddInvoiceReference(siemodel, ledgerentry.accountId, subaccountobjectreference.objectId);
                                }
                            }
                            if (ledgerentry.text != null)
                            {
                                _AdderaRadtext?.Invoke(ledgerentry.text);
                            }
                            _SparaTrans?.Invoke("");
                        }
                        if (journalentry.VoucherReference != null)
                        {
                            foreach (VoucherReferenceType voucher in journalentry.VoucherReference)
                            {
                                AddVoucherEntry(siemodel, voucher.documentId);
                            }
                        }
                        _SparaVer?.Invoke("");
                    }
                }
            }
        }

        /// <summary>
        /// Matches supplier invoice groups by primaryAccountId, then matches invoices by id against
        /// the referenced objectId. Each match reports the supplier first, through AddSupplier, and
        /// the invoice reference second. Customer invoices are not searched here.
        /// </summary>
        private void AddInvoiceReference(SieEntry siemodel, string accountId, string invoiceReference)
        {
            if (siemodel.SupplierInvoices != null)
            {
                foreach (SupplierInvoicesTypeEntry supplierinvoice in siemodel.SupplierInvoices)
                {
                    if (supplierinvoice.primaryAccountId == accountId)
                    {
                        if (supplierinvoice.SupplierInvoice != null)
                        {
                            foreach (SupplierInvoicesTypeEntrySupplierInvoice invoice in supplierinvoice.SupplierInvoice)
                            {
                                if (invoice.id == invoiceReference)
                                {
                                    AddSupplier(siemodel, invoice.supplierId);
                                    // dueDate is formatted whether or not dueDateSpecified is set,
                                    // so an absent due date arrives as "00010101".
                                    _AdderaLevref?.Invoke(invoice.supplierId, invoice.invoiceNumber, invoice.dueDate.ToString("yyyyMMdd"));
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fires NyLeverantor for every supplier with a matching id, each time an invoice refers to
        /// it. Handlers receive the same supplier once per referencing row, with no deduplication
        /// here.
        /// </summary>
        private void AddSupplier(SieEntry siemodel, string supplierId)
        {
            if (siemodel.Suppliers == null)
            {
                return;
            }
            foreach (SupplierType supplier in siemodel.Suppliers)
            {
                if (supplier.id == supplierId)
                {
                    _NyLeverantor?.Invoke(supplier.id, supplier.name, supplier.organizationId);
                }
            }
        }
        
        public bool VerifySignature(string filename)
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            // Whitespace is preserved because the signed digest covers the document text exactly
            // as it was loaded. Setting XmlResolver to null stops the load from fetching external
            // resources.
            xmlDoc.PreserveWhitespace = true;
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(filename);

            // GetElementsByTagName matches the qualified name, so only elements written exactly as
            // "Signature", with no prefix, are found.
            System.Xml.XmlNodeList nodeList = xmlDoc.GetElementsByTagName("Signature");
            
            // A file with no matching Signature element skips the loop and returns true.
            if (nodeList.Count > 0)
            {
                foreach (System.Xml.XmlElement Signature in nodeList)
                {
                    System.Security.Cryptography.Xml.SignedXml signedXml =
                        new System.Security.Cryptography.Xml.SignedXml(xmlDoc);
                    signedXml.LoadXml(Signature);
                    // Each signature must verify against at least one X509 certificate carried in
                    // its own KeyInfo. Passing false as the second argument also validates the
                    // certificate itself, not only the signature value. Any stops at the first
                    // certificate that passes.
                    if (!signedXml.KeyInfo.OfType<KeyInfoX509Data>().SelectMany(x509data => x509data.Certificates.OfType<X509Certificate2>()).Any(certificate => signedXml.CheckSignature(certificate, false)))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
