/*
 * Supplies the PDA's display texts as public static string fields that one Initialization call
 * fills in for a language code, plus two helpers that convert between a language code and a
 * combo-box index. Initialization calls the base class's Initialization with the same code, then
 * sets the fields from one of three blocks: "DE", "IT", or English for any other value, including
 * null and empty. Because the fields are static, one call changes the texts seen by every screen,
 * and a later call with another code overwrites them. SetLanguageIndex and SetLanguageConfig map
 * "" to 0, "DE" to 1 and "IT" to 2, and back again.
 */
using System;
using ACS;

namespace PocketRalbeToPDA {
    /// <summary>
    /// Localized texts for the PDA
    /// </summary>
    public class PocketRalbeToTechnikText : ACSText {

        #region Public properties
        /// <summary>
        /// One comma-separated declaration of static strings with no initializers here, so
        /// Initialization is what gives them their text, and callers read the fields directly with
        /// no lookup. Being static, they are shared by every instance, and calling Initialization
        /// on any instance rewrites them for the whole process. Some pairs differ only by a numeric
        /// suffix: in QuantityBigger and ZeroQuantity, the first ends in a go-on question and the
        /// second is a plain statement, while TransactionSaved and TransactionSaved2 differ only in
        /// which scan they prompt for next.
        /// </summary>
        public static string SelectRegister
            ,Consignment
            ,Packinglist
            ,StoringPosition
            ,Article
            ,SerialNumber
            ,ConsignmentQuant
            ,ConsignedQuant
            ,StoringPositionQuant
            ,Quantity
            ,QuantityRoundedNext
            ,SaveTransaction
            ,Differenz
            ,ScanPackinglist
            ,InternalError
            ,End
            ,ScanStoringPosition
            ,ScanArticle
            ,ScanSerialNr
            ,ScanSerialNr1
            ,WrongArticle1
            ,SNMismatch
            ,ReservationSN
            ,InsertQuantity
            ,ScanPackinglistBefore
            ,ScanStoringPositionBefore
            ,BlockedArticle
            ,WrongArticle2
            ,StoringPositionMismatch
            ,CompleteAllFields
            ,ScanArticleSN
            ,QuantityBigger1
            ,QuantityBigger2
            ,QuantityConvertError
            ,ZeroQuantity1
            ,ZeroQuantity2
            ,TransactionSaved
            ,InsufficientQuantity
            ,Delivered
            ,Booked
            ,Inventory
            ,InsertInventoryCode
            ,InsertStoringPosition
            ,InsertSN
            ,MissingArticle
            ,InsertArticle
            ,DataSaved
            ,InventoryCode
            ,Date
            ,RemainingQuantity
            ,SerialNumberSums
            ,Save
            ,SaveSN
            ,Cancel
            ,AssignmentPalletArticle
            ,TransferIncomingMerchandisePallet
            ,TransferIncomingMerchandiseArticle
            ,Transfer
            ,AdditionalPrograms
            ,LabelNo
            ,PackNo
            ,Weight
            ,PackageType
            ,SavePrint
            ,PrintLabels
            ,PrintLabelsAndDocCreation
            ,Customer
            ,Search
            ,AddPosition
            ,Register
            ,SaveOrders
            ,OrderCreation
            ,Delete
            ,InsertCustomer
            ,PositionError
            ,ErrorOrder
            ,DeletePosition
            ,OrderPosition
            ,AssignmentBarcode
            ,Assignment
            ,InsertBarcode
            ,AssignmentMessage
            ,MissingPackinglist
            ,InsertQuantityAndSave
            ,ArticleAlreadyConsignment
            ,StoringPositionError
            ,InsertPackinglist
            ,InsertAllFields
            ,TransactionSaved2
            ,Proceed
            ,AssignmentArticleBarcode
            ,TransferPallet
            ,TransferStoringPos
            ,TransferStoringPosAutom
            ,TransferDepot
            ,TransferIntern
            ,Pieces
            ,BeginDepot
            ,EndDepot
            ,BeginStoringPos
            ,EndStoringPos
            ,InsertBeginDepot
            ,InsertEndDepot
            ,InsertBeginStoringPos
            ,InsertEndStoringPos
            ,MissingBeginDepot
            ,MissingEndDepot
            ,MissingBeginStoringPos
            ,MissingEndStoringPos
            ,ArticleNotFound
            ,DepotMessage
            ,SaveTransfer
            ,Transfer1
            ,ScanBarcode
            ,LotNotFound
            ,ArticleNotFoundInBeginStoring
            ,ScanTransfer
            ,TransferDone
            ,TransferIncomingMerchandise
            ,ScanPallet
            ,ScanEndStoringPos
            ,NoArticleOnPallet
            ,StoringPosNotFound
            ,ChangeStoringPos
            ,PalletNo
            ,StoringPosShort
            ,SavedPallet
            ,AnzeigenInventarSollmenge
            ,AnzahlPalette
            ,AnzahlPaletteEPAL
            ,AnzahlPaletteEinweg
            ,AnzahlPaletteEinzeln
            ,ScanArtDesArtikels
            ,KundenArtkodeVar
            ,NurArtkode
            ,Drucker
            ,ArticleInfo
            ,Beschreibung
            ,EsMuessenAlleSNBestaetigtWerden
            ,ZuBestaetigendeBewegungen;
        #endregion

        #region Public methods

        #region Initialization
        /// <summary>
        /// Initialize texts
        /// </summary>
        public override void Initialization(string inLanguage) {
            // The base class's Initialization gets the same code and runs first on every path,
            // before any field declared in this class is assigned.
            base.Initialization(inLanguage);
            // Codes are compared with string ==, which is exact and case-sensitive, so "de", "De"
            // or "DE " do not match and end up in the English branch, as do null and "". A field
            // left out of a branch is not reset, so after a language switch it keeps the text from
            // the previous call. A new text therefore needs its field in the declaration above
            // plus an assignment in all three branches.
            if (inLanguage == "DE") {
                // German texts; each is a fixed literal, so rewording one here changes only the
                // German display and leaves the field names that callers use untouched.
                SelectRegister = "Regiser auswählen";
                Consignment = "Kommissionierung";
                Packinglist = "Ladeliste";
                StoringPosition = "Stellplatz";
                Article = "Artikel";
                SerialNumber = "Seriennr";
                ConsignmentQuant = "Menge zu Komm.";
                ConsignedQuant = "Komm.";
                StoringPositionQuant = "Menge Stellp.";
                Quantity = "Menge";
                // {0} and {1} are composite-format placeholders, present in all three languages
                // and shown as "{0} -> {1}". For example, string.Format on the English text with
                // 2.4 and 2.5 yields "... 2.4 -> 2.5 Go on anyway?". Adding a {2} would make
                // string.Format throw FormatException when only two arguments are passed.
                QuantityRoundedNext = "Menge wurde laut Artikelmasseinheit gerundet. {0} -> {1} Trotzdem weiter?";
                SaveTransaction = "Speichern Bewegung";
                // "<>" is literal text meaning "not equal", and the message is phrased as a
                // question to continue rather than as a plain error.
                Differenz = "Menge <> Menge Ladeliste. Weiter?";
                InternalError = "Interner Fehler...";
                ScanPackinglist = "Scan Ladeliste";
                End = "Ende";                
                ScanStoringPosition = "Stellplatz scannen";
                ScanArticle = "Artikel scannen";
                // ScanSerialNr1 is the short prompt and ScanSerialNr the long one; they are
                // assigned in the reverse of their declaration order, which makes no difference
                // because each assignment is independent.
                ScanSerialNr1 = "SN scannen";
                ScanSerialNr = "Seriennummer scannen";
                WrongArticle1 = "Falscher Artikel gescannt";
                SNMismatch = "SN stimmt nicht mit Auftrag überein!";
                ReservationSN = "SN bereits reserviert (anderer Auftrag)";
                InsertQuantity = "Menge eingeben";
                ScanPackinglistBefore = "Vorher Ladeliste scannen";
                ScanStoringPositionBefore = "Vorher Stellplatz scannen";
                BlockedArticle = "Artikel blockiert!";
                WrongArticle2 = "Falscher Artikel";
                StoringPositionMismatch = "Stellplatz stimmt nicht überein. Weiter?";
                CompleteAllFields = "Alle Felder ausfüllen";
                ScanArticleSN = "Seriennummer des Artikels scannen";
                // QuantityBigger1 asks whether to continue, while QuantityBigger2 states the same
                // condition without a question; ZeroQuantity1 and ZeroQuantity2 below follow the
                // same pattern.
                QuantityBigger1 = "Menge > Menge von Ladeliste. Trotzdem weiter?";
                QuantityBigger2 = "Menge größer als Menge auf Ladeliste";
                QuantityConvertError = "Fehler Konvertierung Menge";
                ZeroQuantity1 = "Menge ist 0. Trotzdem weiter?";
                ZeroQuantity2 = "Menge muss ungleich 0 sein";
                // TransactionSaved prompts for the next storing position, whereas
                // TransactionSaved2 further down prompts for the next article.
                TransactionSaved = "Bewegung gespeichert. Scan Stellplatz";
                InsufficientQuantity = "Menge auf Stellplatz nicht ausreichend";
                Delivered = "Ausgeliefert";
                Booked = "Gebucht";
                Inventory = "Inventur";
                InsertInventoryCode = "Inventur kode eingeben";
                InsertStoringPosition = "Stellplatz eingeben";
                InsertSN = "Seriennummer eingeben";
                MissingArticle = "Fehlende Artikel";
                InsertArticle = "Artikel eingeben";
                DataSaved = "Daten erfolgreich gespeichert";
                InventoryCode = "Inventur kode";
                Date = "Datum";
                RemainingQuantity = "Restposten";
                // Save, SaveSN and Cancel are short captions, and SerialNumberSums above is
                // abbreviated to "Sum. SN", in contrast to the full-sentence prompt texts.
                SerialNumberSums = "Sum. SN";
                Save = "Speichern";
                SaveSN = "Speich. SN";
                Cancel = "Abbrechen";
                AssignmentPalletArticle = "Zuordnung Palette - Artikel";
                TransferIncomingMerchandisePallet = "Umbuchung Wareneingang Palette";
                TransferIncomingMerchandiseArticle = "Umbuchung Wareneingang Artikel";
                // Transfer is the long label listing pallet, storing position and depot in
                // parentheses, whereas Transfer1 below is the bare word.
                Transfer = "Umbuchung (Palette/Stellplatz/Depot)";
                AdditionalPrograms = "Weitere Funktionen";
                LabelNo = "Etikett-Nr.";
                PackNo = "Anz. Kollo";
                Weight = "Gewicht";
                PackageType = "Verpackung";
                SavePrint = "Speichern + drucken";
                PrintLabels = "Drucken Etiketten";
                PrintLabelsAndDocCreation = "Drucken Etiketten und Dok. erzeugung";
                Customer = "Kunde";
                Search = "Suchen";
                AddPosition = "Hinzufügen Bew.";
                // Register is the same word in German and English, yet each branch still assigns
                // it, because a skipped assignment would keep the previous language's value.
                Register = "Register";
                SaveOrders = "Speichern Aufträge";
                OrderCreation = "Aufträge eingeben";
                Delete = "Löschen";
                InsertCustomer = "Kunde eingeben";
                PositionError = "Ein Aufträgsbew. muss existieren";
                ErrorOrder = "Fehler Aufträge eingeben";
                DeletePosition = "Löschen Aufträgsbew.?";
                OrderPosition = "Auftragsbewegung";
                AssignmentBarcode = "Zuordnung Barcode";
                Assignment = "Zuordnung";
                InsertBarcode = "Barcode eingeben";
                AssignmentMessage = "Barcode zugeordnet Artikel";
                MissingPackinglist = "Fehlende Ladeliste";
                InsertQuantityAndSave = "Menge eingeben und speichern";
                // ArticleAlreadyConsignment and StoringPositionError end in a cancel question.
                // This is the opposite sense of the continue questions such as QuantityBigger1, so
                // an affirmative answer to these two texts reads as cancel.
                ArticleAlreadyConsignment = "Artikel bereits kommissioniert. Abbrechen?";
                StoringPositionError = "Stellplatz <> Ladeliste-Stellplatz. Abbrechen?";
                InsertPackinglist = "Ladeliste eingeben";
                InsertAllFields = "Alles Felder eingeben";
                TransactionSaved2 = "Bewegung gespeichert. Scan Artikle";
                Proceed = "Weiter";
                AssignmentArticleBarcode = "Zuordnung Artikel - Barcode";
                TransferPallet = "Umbuchung Palette";
                TransferStoringPos = "Umbuchung Stellplatz";
                TransferStoringPosAutom = "Auto. Umbuchung Stellplatz";
                TransferDepot = "Umbuchung Depot";
                TransferIntern = "Intern Umbuchung";
                Pieces = "Stk.";
                // BeginDepot, EndDepot, BeginStoringPos and EndStoringPos are abbreviated forms,
                // and the Insert and Missing fields that follow spell out the same source and
                // target places as prompts and error texts.
                BeginDepot = "Quelledep.";
                EndDepot = "Zieldep.";
                BeginStoringPos = "Quellstell.";
                EndStoringPos = "Zielstell.";
                InsertBeginDepot = "Quelledepot eingeben";
                InsertEndDepot = "Zieldepot eingegeben";
                InsertBeginStoringPos = "Quellstellplatz eingeben";
                InsertEndStoringPos = "Zielstellplatz eingeben";
                MissingBeginDepot = "Fehlende Quelledepot";
                MissingEndDepot = "Fehlende Zieldepot";
                MissingBeginStoringPos = "Fehlende Quellestellplatz";
                MissingEndStoringPos = "Fehlende Zielstellplatz";
                ArticleNotFound = "Artikle nicht gefunden";
                DepotMessage = "Zieldepot = Quelldepot";
                SaveTransfer = "Umbuchung gespeichert";
                Transfer1 = "Umbuchung";
                ScanBarcode = "Scan Barcode";
                LotNotFound = "Lotto nicht gefunden";
                ArticleNotFoundInBeginStoring = "Artikel nicht gefunden in Quellstellplatz";
                ScanTransfer = "Scan Umbuchung";
                TransferDone = "Umbuchung ausgeführt";
                TransferIncomingMerchandise = "Umbuchung Wareneingang";
                // ScanEndStoringPos and ScanPallet are assigned in the opposite order from the
                // declaration; this does not matter, since each assignment stands alone.
                ScanEndStoringPos = "Scan Zielstellplatz";
                ScanPallet = "Scan Palette";
                NoArticleOnPallet = "Keine Artikel auf Palette";
                StoringPosNotFound = "Stellplatz nicht gefunden";
                ChangeStoringPos = "Stellplatz ändern";
                PalletNo = "Palette nr.";
                StoringPosShort = "St.";
                SavedPallet = "Palette gespeichert";
                // Fields with German names still get a per-language value in every branch: the
                // name only identifies the field, and the displayed text comes from the branch
                // taken.
                AnzeigenInventarSollmenge = "anz. Sollmenge bei Inventar";
                AnzahlPalette = "Anzahl Paletten";
                AnzahlPaletteEPAL = "Anzahl EPAL";
                AnzahlPaletteEinweg = "Anz.Einweg-Paletten";
                AnzahlPaletteEinzeln = "Anz.separate Kolli";
                ScanArtDesArtikels = "Scan-Art des Artikels";
                KundenArtkodeVar = "Kunden-Artkode-Var.";
                NurArtkode = "Nur Artikel";
                Drucker = "Drucker";
                ArticleInfo = "Artikelinfo";
                Beschreibung = "Beschreibung";
                EsMuessenAlleSNBestaetigtWerden = "Es müssen alle SN bestätigt werden!";
                ZuBestaetigendeBewegungen = "Zu bestätigende Bewegungen";
            }
            else if (inLanguage == "IT") {
                // Italian texts, set for exactly the code "IT".
                SelectRegister = "Scegli registro";
                Consignment = "Commissioni";
                // Packinglist is the same string in the Italian and English branches, but it is
                // assigned anyway so that switching away from German replaces "Ladeliste".
                Packinglist = "Packinglist";
                StoringPosition = "Ubicazione";
                Article = "Articolo";
                SerialNumber = "Seriale";
                ConsignmentQuant = "Quantità da comm.";
                ConsignedQuant = "Comm.";
                StoringPositionQuant = "Quantità ubic.";
                Quantity = "Quantità";
                // The same two placeholders as the German and English versions appear here in the
                // same order, so one string.Format call with the same arguments serves all three
                // languages.
                QuantityRoundedNext = "La quantità è stata arrotondata secondo l'unità di misura dell'articolo. {0} -> {1} Continua?";
                SaveTransaction = "Salvare movimento";
                Differenz = "Quantità <> Quantità packinglist. Avanti?";
                InternalError = "Errore interno...";
                ScanPackinglist = "Scan Packinglist";
                End = "Fine";
                ScanStoringPosition = "Scan ubicazione";
                ScanArticle = "Scan articolo";
                ScanSerialNr1 = "Scan SN";
                ScanSerialNr = "Scan numero di serie";
                WrongArticle1 = "Scansionato articolo sbagliato";
                SNMismatch = "SN non corrispondente all'ordine!";
                ReservationSN = "SN già riservato (per altro ordine)";
                InsertQuantity = "Inserire quantità";
                ScanPackinglistBefore = "Eseguire scan packinglist";
                ScanStoringPositionBefore = "Eseguire scan ubicazione";
                BlockedArticle = "Articolo bloccato!";
                WrongArticle2 = "Articolo sbagliato!";
                StoringPositionMismatch = "Ubicazione non corrispondente all'ordine. Continuare?";
                CompleteAllFields = "Compilare tutti i campi";
                ScanArticleSN = "Scan SN dell'articolo";
                QuantityBigger1 = "Quantità > quantità packinglist. Continuare?";
                QuantityBigger2 = "Quantità maggiore della quantità della packinglist";
                QuantityConvertError = "Error conversamento quantità";
                ZeroQuantity1 = "Quantità è 0. Continuare?";
                ZeroQuantity2 = "Quantità deve essere diversa da 0";
                TransactionSaved = "Movimento salvato. Scan ubicazione";
                InsufficientQuantity = "Quantità dell'ubicazione non sufficiente";
                Delivered = "Consegnato";
                Booked = "Prenotato";
                Inventory = "Inventario";
                InsertInventoryCode = "Inserire codice inventario";
                InsertStoringPosition = "Inserire ubicazione";
                InsertSN = "Inserire numero di serie";
                MissingArticle = "Articolo mancante";
                InsertArticle = "Inserire articolo";
                DataSaved = "Salvataggio dati ok";
                InventoryCode = "Cod.inventario";
                Date = "Data";
                RemainingQuantity = "Residua";
                SerialNumberSums = "Tot. SN";
                Save = "Salva";
                SaveSN = "Salva SN";
                Cancel = "Annulla";
                AssignmentPalletArticle = "Assegnazione pallet - articolo";
                TransferIncomingMerchandisePallet = "Trasf. entrata pallett";
                TransferIncomingMerchandiseArticle = "Trasf. entrata articolo";
                // Transfer again carries pallet, storing position and depot in parentheses,
                // matching its German counterpart.
                Transfer = "Trasferimento (pallett/ubicazione/deposito)";
                AdditionalPrograms = "Programmi aggiuntivi";
                LabelNo = "Nr. etichette";
                PackNo = "Colli totali";
                Weight = "Peso";
                PackageType = "Imballo";
                SavePrint = "Salva e stampa";
                PrintLabels = "Stampa etichette";
                PrintLabelsAndDocCreation = "Stampa etichette e creazione doc.";
                Customer = "Cliente";
                Search = "Cerca";
                AddPosition = "Aggiungi mov.";
                Register = "Registro";
                SaveOrders = "Salva ordine";
                OrderCreation = "Creazione ordine";
                Delete = "Elimina";
                InsertCustomer = "Inserire cliente";
                PositionError = "Deve esistere una posizione";
                ErrorOrder = "Errore creazione ordine";
                DeletePosition = "Eliminare posizione?";
                OrderPosition = "Posizione ordine";
                AssignmentBarcode = "Assegnazione barcode";
                Assignment = "Assegnazione";
                InsertBarcode = "Inserire barcode";
                AssignmentMessage = "Barcode associato all'articolo";
                MissingPackinglist = "Manca packinglist";
                InsertQuantityAndSave = "Inseriere quantitá e salvare";
                // Like the German text, this ends in a cancel question ("Annullare?") rather than
                // a continue question.
                ArticleAlreadyConsignment = "Articolo già commissionato. Annullare?";
                StoringPositionError = "Ubicazione <> ubicazione packinglist. Annullare?";
                InsertPackinglist = "Inserire packinglist";
                InsertAllFields = "Inserire tutti i campi";
                TransactionSaved2 = "Movimento salvato. Scan articolo";
                Proceed = "Continuare";
                AssignmentArticleBarcode = "Assegnazione articolo - barcode";
                TransferPallet = "Trasferimento pallet";
                TransferStoringPos = "Trasferimento ubicazione";
                TransferStoringPosAutom = "Trasferimento autom. ubicazione";
                TransferDepot = "Traferimento deposito";
                TransferIntern = "Trasferimento interno";
                Pieces = "Pezzi";
                BeginDepot = "Dep. iniz.";
                EndDepot = "Dep. fin.";
                BeginStoringPos = "Ubic. iniz.";
                EndStoringPos = "Ubic. fin.";
                InsertBeginDepot = "Inserire doposito di partenza";
                InsertEndDepot = "Inserire deposito finale";
                InsertBeginStoringPos = "Inserire ubicazione iniziale";
                InsertEndStoringPos = "Inserire ubicazione finale";
                MissingBeginDepot = "Manca deposito iniziale";
                MissingEndDepot = "Manca deposito finale";
                MissingBeginStoringPos = "Manca ubicazione iniziale";
                MissingEndStoringPos = "Manca ubicazione finale";
                ArticleNotFound = "Articolo non trovato";
                DepotMessage = "Deposito finale = deposito iniziale";
                SaveTransfer = "Trasferimento salvato";
                Transfer1 = "Trasferimento";
                ScanBarcode = "Scan barcode";
                LotNotFound = "Lotto non trovato";
                ArticleNotFoundInBeginStoring = "Articolo non trovato nell'ubicazione di partenza";
                ScanTransfer = "Scan trasferimento";
                TransferDone = "Trasferimento eseguito";
                TransferIncomingMerchandise = "Trasferimento entrata merce";
                ScanPallet = "Scan pallet";
                ScanEndStoringPos = "Scan ubicazione finale";
                NoArticleOnPallet = "Nessun articolo su pallet";
                StoringPosNotFound = "Ubicazione non trovata";
                ChangeStoringPos = "Cambiare ubicazione";
                // PalletNo is identical in Italian and English and is still set in both branches,
                // for the same reason as Packinglist.
                PalletNo = "Pallet No.";
                StoringPosShort = "Ub.";
                SavedPallet = "Pallet salvato";
                // The last Italian texts use short forms such as "quan." and "Qtà", matching the
                // abbreviated German labels they correspond to.
                AnzeigenInventarSollmenge = "Inventario: mostra quan.";
                AnzahlPalette = "quan. pallett";
                AnzahlPaletteEPAL = "Qtà EPAL";
                AnzahlPaletteEinweg = "Qtà pallet leggeri";
                AnzahlPaletteEinzeln = "Qtà colli sfusi";
                ScanArtDesArtikels = "Modalità scan articolo";
                KundenArtkodeVar = "Cliente-Articolo-Var.";
                NurArtkode = "solo articolo";
                Drucker = "Stampante";
                ArticleInfo = "Info articolo";
                Beschreibung = "Descrizione";
                EsMuessenAlleSNBestaetigtWerden = "Tutti SN devono essere confermati!";
                ZuBestaetigendeBewegungen = "Movimenti da confermare";
            }
            else {//"EN"
                // Fallback branch, reached for null, "", "EN" and any unrecognised code, which
                // makes English the default; SetLanguageConfig(0) returns "" and therefore selects
                // these texts.
                SelectRegister = "Select register";
                Consignment = "Consignment";
                Packinglist = "Packinglist";
                StoringPosition = "Storing pos.";
                Article = "Article";
                SerialNumber = "Serial nr.";
                ConsignmentQuant = "Quantity to cons.";
                ConsignedQuant = "Cons.";
                StoringPositionQuant = "Quantity storing pos.";
                Quantity = "Quantity";
                // Keeps {0} and {1}; with the values 7 and 8 the text reads "... 7 -> 8 Go on
                // anyway?".
                QuantityRoundedNext = "Quantity was rounded according to the article unit of measure. {0} -> {1} Go on anyway?";
                SaveTransaction = "Save transaction";
                Differenz = "Quantity <> Packinglist quantity. Go on?";
                InternalError = "Internal error...";
                ScanPackinglist = "Scan Packinglist";
                End = "End";
                ScanStoringPosition = "Scan storing pos.";
                ScanArticle = "Scan article";
                ScanSerialNr1 = "Scan SN";
                ScanSerialNr = "Scan serial number";
                WrongArticle1 = "Wrong article scanned";
                SNMismatch = "SN does not match order!";
                ReservationSN = "SN already reserved (other order)";
                InsertQuantity = "Enter quantity";
                ScanPackinglistBefore = "Before scan packinglist";
                ScanStoringPositionBefore = "Before scan storing pos.";
                BlockedArticle = "Blocked article!";
                WrongArticle2 = "Wrong article!";
                StoringPositionMismatch = "Storing pos. does not match order. Go on?";
                CompleteAllFields = "Fill in all fields";
                ScanArticleSN = "Scan article serial nr.";
                QuantityBigger1 = "Quantity > packinglist quantity. Go on anyway?";
                QuantityBigger2 = "Quantity bigger than packinglist quantity";
                QuantityConvertError = "Error conversation quantity";
                ZeroQuantity1 = "Quantity is 0. Go on anyway?";
                ZeroQuantity2 = "Quantity must not be 0";
                // As in the other languages, TransactionSaved ends with the storing-position
                // prompt and TransactionSaved2 with the article prompt.
                TransactionSaved = "Transaction saved. Scan storing pos.";
                InsufficientQuantity = "Storing pos. quantity not sufficient";
                Delivered = "Delivered";
                Booked = "Booked";
                Inventory = "Inventory";
                InsertInventoryCode = "Enter inventory code";
                InsertStoringPosition = "Enter storing position";
                InsertSN = "Enter serial number";
                MissingArticle = "Missing article";
                InsertArticle = "Enter article";
                DataSaved = "Data saved correctly";
                InventoryCode = "Inventory code";
                Date = "Date";
                RemainingQuantity = "Remaining";
                SerialNumberSums = "Sum SN";
                Save = "Save";
                SaveSN = "Save SN";
                Cancel = "Cancel";
                AssignmentPalletArticle = "Pallet - article assingnment";
                TransferIncomingMerchandisePallet = "Transf. incoming mat. pallett";
                TransferIncomingMerchandiseArticle = "Transf. incoming mat. article";
                Transfer = "Trasferimento (pallett/storing pos./depot)";
                AdditionalPrograms = "Additional programs";
                LabelNo = "Label no.";
                PackNo = "Package tot.";
                Weight = "Weight";
                PackageType = "Packagetype";
                SavePrint = "Save und print";
                PrintLabels = "Labels print";
                PrintLabelsAndDocCreation = "Labels print and doc. creation";
                Customer = "Customer";
                Search = "Search";
                AddPosition = "Add position";
                Register = "Register";
                SaveOrders = "Save order";
                OrderCreation = "Order creation";
                Delete = "Delete";
                InsertCustomer = "Insert customer";
                PositionError = "One position must exist";
                ErrorOrder = "Error creation order";
                DeletePosition = "Delete position?";
                OrderPosition = "Order position";
                AssignmentBarcode = "Barcode assignment";
                Assignment = "Assignment";
                InsertBarcode = "Insert barcode";
                AssignmentMessage = "Barcode assigned to article";
                MissingPackinglist = "Missing packinglist";
                InsertQuantityAndSave = "Insert quantity and save";
                // Same cancel-question form as in German and Italian, here ending in "Cancel?".
                ArticleAlreadyConsignment = "Article already consignment. Cancel?";
                StoringPositionError = "Storing pos. <> packinglist storing pos. Cancel?";
                InsertPackinglist = "Insert packinglist";
                InsertAllFields = "Insert all fields";
                TransactionSaved2 = "Transaction saved. Scan article";
                Proceed = "Proceed";
                AssignmentArticleBarcode = "Article - barcode assingnment";
                TransferPallet = "Palett transfer";
                TransferStoringPos = "Storing pos. transfer";
                TransferStoringPosAutom = "Auto. storing pos. transfer";
                TransferDepot = "depot transfer";
                TransferIntern = "Internal transfer";
                Pieces = "Pieces";
                // Short depot and storing-position labels, each an abbreviation of the matching
                // Insert or Missing wording below.
                BeginDepot = "Ini. dep.";
                EndDepot = "Fin. dep.";
                BeginStoringPos = "Beg. stor.";
                EndStoringPos = "Fin. stor.";
                InsertBeginDepot = "Insert initial depot";
                InsertEndDepot = "Insert final depot";
                InsertBeginStoringPos = "Insert initial storing pos.";
                InsertEndStoringPos = "Insert final storing pos.";
                MissingBeginDepot = "Missing initial depot";
                MissingEndDepot = "Missing final depot";
                MissingBeginStoringPos = "Missing initial storing pos.";
                MissingEndStoringPos = "Missing finale storing pos.";
                ArticleNotFound = "Article not found";
                DepotMessage = "Final depot = initial depot";
                SaveTransfer = "Transfer saved";
                Transfer1 = "Transfer";
                ScanBarcode = "Scan barcode";
                LotNotFound = "Lot not found";
                ArticleNotFoundInBeginStoring = "Article not found in begin storing pos.";
                ScanTransfer = "Scan transfer";
                TransferDone = "Transfer executed";
                TransferIncomingMerchandise = "Transfer incoming material";
                ScanPallet = "Scan pallet";
                ScanEndStoringPos = "Scan end storing pos.";
                NoArticleOnPallet = "No article on pallet";
                StoringPosNotFound = "Storing pos. not found";
                ChangeStoringPos = "Change storing pos.";
                PalletNo = "Pallet No.";
                StoringPosShort = "st.";
                SavedPallet = "Pallet saved";
                AnzeigenInventarSollmenge = "Inv.: show quantity";
                AnzahlPalette = "count of pallet";
                AnzahlPaletteEPAL = "count EPAL";
                AnzahlPaletteEinweg = "count ligth";
                AnzahlPaletteEinzeln = "count pack.lots";
                ScanArtDesArtikels = "typ of scan article";
                KundenArtkodeVar = "client-article-var.";
                NurArtkode = "only article";
                Drucker = "Printer";
                ArticleInfo = "article info";
                Beschreibung = "description";
                EsMuessenAlleSNBestaetigtWerden = "All SN must be confirmed!";
                // Last assignment of the fallback branch; this branch assigns the same fields as
                // the German and Italian branches, so a field added later must be added here too.
                ZuBestaetigendeBewegungen = "Movements to be confirmed";
            }
        }
        #endregion

        #region Language parameter set/get
        /// <summary>
        /// Get index of language combo for sent value
        /// </summary>
        /// <param name="inLanguage">Language value</param>
        /// <returns>combo index selected</returns>
        public static int SetLanguageIndex(string inLanguage) {
            // Starts at 0, so any code other than "DE" or "IT" gives index 0, the same as null or
            // empty; for example "EN", "de" and "FR" all give 0. "DE" gives 1 and "IT" gives 2.
            int retValue = 0;
            // string.IsNullOrEmpty covers both null and "" before the equality tests run, and
            // either one gives 0.
            if (string.IsNullOrEmpty(inLanguage)) retValue = 0;
            else if (inLanguage == "DE") retValue = 1;
            else if (inLanguage == "IT") retValue = 2;
            // The result pairs with SetLanguageConfig: 1 maps back to "DE" and 2 to "IT", but 0
            // maps to "" rather than "EN". So "EN" does not survive the round trip, though it
            // still leads to the English texts.
            return retValue;
        }

        /// <summary>
        /// Get language config value (DE, IT) for sent value
        /// </summary>
        /// <param name="inIndex">index value</param>
        /// <returns>String language value</returns>
        public static string SetLanguageConfig(int inIndex) {
            // Starts as null, so an index outside 0 to 2, such as -1 or 3, matches no case and
            // returns null. Initialization(null) then falls into its English branch, because null
            // == "DE" is false.
            string retValue = null;
            switch (inIndex) {
                case 0:
                    // Index 0 stands for no explicit language: the empty string, which
                    // SetLanguageIndex maps back to 0 and Initialization treats as English.
                    retValue = string.Empty;
                    break;
                case 1:
                    // This literal must match Initialization's test exactly, including upper case,
                    // or the German branch is never chosen from the combo.
                    retValue = "DE";
                    break;
                case 2:
                    // Likewise for "IT": any other spelling here would send the Italian choice
                    // into the English branch.
                    retValue = "IT";
                    break;
            }
            // The possible results are "", "DE", "IT" or null, and Initialization handles each of
            // them.
            return retValue;
        }
        #endregion

        #endregion
    }
}
