/*
 * Turns a data-source definition into the list of fields a template author can pick from. Each
 * field pairs a display label with a slash-separated path. GetTypeOfDataSource switches on the
 * definition's Type string and hands off to one builder per known type. Each builder reads only
 * the definition's Module and Name, and prefixes its absolute paths with GetModule(dataSource) +
 * "/" + Name. Each collection appears twice with the same path, once tagged Table and once List.
 * Its child fields follow, with paths starting "./" that are relative to each repeated element. No
 * state is kept, and every call builds new lists.
 */
using ZenreVex.Utilities.WordAddIn.Datamodels;
using System;
using System.Collections.Generic;

namespace ZenreVex.Utilities.WordAddIn.Helpers
{
    /// <summary>
    /// The class has no fields, so its methods need no call order and share nothing between calls.
    /// Each returned list is newly built, so a caller may add, remove or reorder entries without
    /// affecting what later calls return.
    /// </summary>
    public static class DataSourcesHelper
    {
        /// <summary>
        /// Returns the field list for the definition's Type, or null when Type matches none of the
        /// ten cases. Matching is exact and ordinal, as with any C# string switch, so "kosten" or
        /// "Kosten " with a trailing space falls to the default branch. A null dataSource throws
        /// NullReferenceException when Type is read. A null Type is legal in a string switch and
        /// reaches the default, which returns null.
        /// </summary>
        public static List<DataSourceViewModel> GetTypeOfDataSource(DocumentDefinitionDataSource dataSource)
        {
            switch (dataSource.Type)
            {
                case "Benutzer":
                    return GetBenutzerDataSources(dataSource);

                case "Kosten":
                    return GetKostenDataSources(dataSource);
                
                // This key contains a literal asterisk and must match the stored Type character
                // for character. It is not the spelling used for path segments:
                // GetAntragDataSources writes "Akteur_innen/Akteur_in" with underscores.
                case "Akteur*in":
                    return GetAkteurDataSources(dataSource);

                // Keys with umlauts, such as this one and "Dokumentenprüfungsergebnis", are
                // compared ordinally. A Type string holding a decomposed "u" plus combining
                // diaeresis would therefore not match the precomposed "ü" written here.
                case "Grundstück":
                    return GetGrundstueckDataSources(dataSource);

                case "Bescheiderstellung":
                    return GetBescheiderstellungDataSources(dataSource);

                case "Beteiligungsverfahren":
                    return GetBeteiligungsverfahrenDataSources(dataSource);

                // A multi-word key: spaces and letter case must match exactly, with a lowercase
                // "inhaltliche" and a capital "Prüfung".
                case "Ergebnis inhaltliche Prüfung":
                    return GetErgebnisInhaltlichePruefungDataSources(dataSource);

                case "Dokumentenprüfungsergebnis":
                    return GetDokumentenpruefungsergebnisDataSources(dataSource);

                case "Antragsdokumente":
                    return GetAntragsdokumenteDataSources(dataSource);

                case "Antrag":
                    return GetAntragDataSources(dataSource);

                // An unknown type yields null rather than an empty list, so callers must test for
                // null before iterating or counting the result.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Four scalar fields directly under the data source's element. Example: Module "Core" and
        /// Name "Sachbearbeitung" give "./CoreDaten/Sachbearbeitung/Benutzername". Module "Bau"
        /// with the same Name gives "./ModulDaten/Bau/Sachbearbeitung/Benutzername".
        /// </summary>
        private static List<DataSourceViewModel> GetBenutzerDataSources(DocumentDefinitionDataSource dataSource)
        {
            return new List<DataSourceViewModel> {
                new DataSourceViewModel("Benutzername", GetModule(dataSource) + "/" + dataSource.Name + "/Benutzername"),
                new DataSourceViewModel("Anrede", GetModule(dataSource) + "/" + dataSource.Name + "/Anrede"),
                new DataSourceViewModel("Vorname", GetModule(dataSource) + "/" + dataSource.Name + "/Vorname"),
                new DataSourceViewModel("Nachname", GetModule(dataSource) + "/" + dataSource.Name + "/Nachname")
            };
        }

        /// <summary>
        /// The Kosten element and its Positionen/Position elements are each offered as a Table/List
        /// pair. The two entries in a pair have identical paths and differ only in the
        /// DataSourceTypeEnum argument, so the author picks how the same collection is rendered.
        /// Entries built without a type argument take whatever the two-argument constructor
        /// assigns.
        /// </summary>
        private static List<DataSourceViewModel> GetKostenDataSources(DocumentDefinitionDataSource dataSource)
        {
            // Titel and Fälligkeitsdatum address the Kosten element by absolute path. The eight
            // Position fields from AufnahmeInSumme to Nummer carry no module or name prefix: their
            // "./" paths resolve only against a Position element, inside the Positionen table or
            // list. Segments such as "Fälligkeitsdatum" and "Übermittlungsdatum" keep their
            // umlauts, so the data tree must use the same spelling.
            return new List<DataSourceViewModel> {
                new DataSourceViewModel("Kosten (Tabelle)", GetModule(dataSource) + "/" + dataSource.Name + "/Kosten", DataSourceTypeEnum.Table),
                new DataSourceViewModel("Kosten (Auflistung)", GetModule(dataSource) + "/" + dataSource.Name + "/Kosten", DataSourceTypeEnum.List),
                new DataSourceViewModel("Kosten: Titel", GetModule(dataSource) + "/" + dataSource.Name + "/Kosten/Titel"),
                new DataSourceViewModel("Kosten: Fälligkeitsdatum", GetModule(dataSource) + "/" + dataSource.Name + "/Kosten/Fälligkeitsdatum"),
                new DataSourceViewModel("Kosten: Positionen (Tabelle)", GetModule(dataSource) + "/" + dataSource.Name + "/Kosten/Positionen/Position", DataSourceTypeEnum.Table),
                new DataSourceViewModel("Kosten: Positionen (Auflistung)", GetModule(dataSource) + "/" + dataSource.Name + "/Kosten/Positionen/Position", DataSourceTypeEnum.List),
                new DataSourceViewModel("Kosten: Position: Aufnahme in Summe", "./AufnahmeInSumme"),
                new DataSourceViewModel("Kosten: Position: Betrag", "./Betrag"),
                new DataSourceViewModel("Kosten: Position: Berechnungstext", "./Berechnungstext"),
                new DataSourceViewModel("Kosten: Position: Rechtsgrundlage", "./Rechtsgrundlage"),
                new DataSourceViewModel("Kosten: Position: Tarifstellennummer", "./Tarifstellennummer"),
                new DataSourceViewModel("Kosten: Position: Tarifstellenbeschreibung", "./Tarifstellenbeschreibung"),
                new DataSourceViewModel("Kosten: Position: Übermittlungsdatum", "./Übermittlungsdatum"),
                new DataSourceViewModel("Kosten: Position: Nummer", "./Nummer")
            };
        }

        /// <summary>
        /// Identity, person and organisation fields, plus the collections VertreterInnen and
        /// Anschriften. The two Condition entries, IstPerson and IstOrganisation, are the only
        /// entries in this class that also pass typeof(bool) as a value type. AnsprechpartnerIn
        /// occurs twice on different paths: under Organisation/AnsprechpartnerIn, and directly
        /// under the data source's element, where it adds Anschreiben.
        /// </summary>
        private static List<DataSourceViewModel> GetAkteurDataSources(DocumentDefinitionDataSource dataSource)
        {
            // Each relative child block sits right after its Table/List pair. The four VertreterIn
            // fields resolve against Organisation/VertreterInnen/VertreterIn, and the ten
            // Anschrift fields, PLZ through Wohnungsgeber, against Anschriften/Anschrift. Emails
            // and ZustellAnschrift are single absolute fields rather than collections.
            return new List<DataSourceViewModel> {
                new DataSourceViewModel("Id", GetModule(dataSource) + "/" + dataSource.Name + "/Id"),
                new DataSourceViewModel("Person? (Wahrheitswert)", GetModule(dataSource) + "/" + dataSource.Name + "/IstPerson", DataSourceTypeEnum.Condition, typeof(bool)),
                new DataSourceViewModel("Organisation? (Wahrheitswert)", GetModule(dataSource) + "/" + dataSource.Name + "/IstOrganisation", DataSourceTypeEnum.Condition, typeof(bool)),
                new DataSourceViewModel("Vollständiger Name", GetModule(dataSource) + "/" + dataSource.Name + "/VollstaendigerName"),
                new DataSourceViewModel("Person: Vorname", GetModule(dataSource) + "/" + dataSource.Name + "/Person/Vorname"),
                new DataSourceViewModel("Person: Nachname", GetModule(dataSource) + "/" + dataSource.Name + "/Person/Nachname"),
                new DataSourceViewModel("Person: Titel", GetModule(dataSource) + "/" + dataSource.Name + "/Person/Titel"),
                new DataSourceViewModel("Person: Anrede", GetModule(dataSource) + "/" + dataSource.Name + "/Person/Anrede"),
                new DataSourceViewModel("Organisation: Name", GetModule(dataSource) + "/" + dataSource.Name + "/Organisation/Name"),
                new DataSourceViewModel("Organisation: Kurzbezeichnung", GetModule(dataSource) + "/" + dataSource.Name + "/Organisation/Kurzbezeichnung"),
                new DataSourceViewModel("Organisation: AnsprechpartnerIn: Vorname", GetModule(dataSource) + "/" + dataSource.Name + "/Organisation/AnsprechpartnerIn/Vorname"),
                new DataSourceViewModel("Organisation: AnsprechpartnerIn: Nachname", GetModule(dataSource) + "/" + dataSource.Name + "/Organisation/AnsprechpartnerIn/Nachname"),
                new DataSourceViewModel("Organisation: AnsprechpartnerIn: Titel", GetModule(dataSource) + "/" + dataSource.Name + "/Organisation/AnsprechpartnerIn/Titel"),
                new DataSourceViewModel("Organisation: AnsprechpartnerIn: Anrede", GetModule(dataSource) + "/" + dataSource.Name + "/Organisation/AnsprechpartnerIn/Anrede"),
                new DataSourceViewModel("VertreterInnen (Tabelle)", GetModule(dataSource) + "/" + dataSource.Name + "/Organisation/VertreterInnen/VertreterIn", DataSourceTypeEnum.Table),
                new DataSourceViewModel("VertreterInnen (Auflistung)", GetModule(dataSource) + "/" + dataSource.Name + "/Organisation/VertreterInnen/VertreterIn", DataSourceTypeEnum.List),
                new DataSourceViewModel("VertreterIn: Vorname", "./Vorname"),
                new DataSourceViewModel("VertreterIn: Nachname", "./Nachname"),
                new DataSourceViewModel("VertreterIn: Titel", "./Titel"),
                new DataSourceViewModel("VertreterIn: Anrede", "./Anrede"),
                new DataSourceViewModel("AnsprechpartnerIn: Anschreiben", GetModule(dataSource) + "/" + dataSource.Name + "/AnsprechpartnerIn/Anschreiben"),
                new DataSourceViewModel("AnsprechpartnerIn: Vorname", GetModule(dataSource) + "/" + dataSource.Name + "/AnsprechpartnerIn/Vorname"),
                new DataSourceViewModel("AnsprechpartnerIn: Nachname", GetModule(dataSource) + "/" + dataSource.Name + "/AnsprechpartnerIn/Nachname"),
                new DataSourceViewModel("Emails", GetModule(dataSource) + "/" + dataSource.Name + "/Emails"),
                new DataSourceViewModel("Anschriften (Tabelle)", GetModule(dataSource) + "/" + dataSource.Name + "/Anschriften/Anschrift", DataSourceTypeEnum.Table),
                new DataSourceViewModel("Anschriften (Auflistung)", GetModule(dataSource) + "/" + dataSource.Name + "/Anschriften/Anschrift", DataSourceTypeEnum.List),
                new DataSourceViewModel("Anschrift: PLZ", "./PLZ"),
                new DataSourceViewModel("Anschrift: Ort", "./Ort"),
                new DataSourceViewModel("Anschrift: Ortsteil", "./Ortsteil"),
                new DataSourceViewModel("Anschrift: Straße", "./Straße"),
                new DataSourceViewModel("Anschrift: Hausnummer", "./Hausnummer"),
                new DataSourceViewModel("Anschrift: Hausnummernzusatz", "./Hausnummernzusatz"),
                new DataSourceViewModel("Anschrift: Land", "./Land"),
                new DataSourceViewModel("Anschrift: Adresszusatz", "./Adresszusatz"),
                new DataSourceViewModel("Anschrift: Postfach", "./Postfach"),
                new DataSourceViewModel("Anschrift: Wohnungsgeber", "./Wohnungsgeber"),
                new DataSourceViewModel("ZustellAnschrift", GetModule(dataSource) + "/" + dataSource.Name + "/ZustellAnschrift")
            };
        }

        /// <summary>
        /// Scalar fields for Baubezirk, Kontrollbezirk, Gemeinde, Flächennutzungsplan and BauGB,
        /// then three collections: Bebauungspläne, Flurstücke and Adressen. Flurstücksliste and
        /// Adressenliste are absolute scalar fields placed next to the Flurstücke and Adressen
        /// collections. They are separate elements, not the collections themselves.
        /// </summary>
        private static List<DataSourceViewModel> GetGrundstueckDataSources(DocumentDefinitionDataSource dataSource)
        {
            // Some relative children go two levels deep, such as "./Land/Schlüssel" under
            // Flurstück and "./Straße/Name" under Adresse. The same relative string, for example
            // "./Nummer", appears under several collections. Which element it reads depends only
            // on the table or list it is placed in, and the label prefix is what tells them apart.
            return new List<DataSourceViewModel> {
                new DataSourceViewModel("Id", GetModule(dataSource) + "/" + dataSource.Name + "/Id"),
                new DataSourceViewModel("Baubezirk: Bezeichnung", GetModule(dataSource) + "/" + dataSource.Name + "/Baubezirk/Bezeichnung"),
                new DataSourceViewModel("Baubezirk: Nummer", GetModule(dataSource) + "/" + dataSource.Name + "/Baubezirk/Nummer"),
                new DataSourceViewModel("Kontrollbezirk: Bezeichnung", GetModule(dataSource) + "/" + dataSource.Name + "/Kontrollbezirk/Bezeichnung"),
                new DataSourceViewModel("Kontrollbezirk: Nummer", GetModule(dataSource) + "/" + dataSource.Name + "/Kontrollbezirk/Nummer"),
                new DataSourceViewModel("Gemeinde: Bezeichnung", GetModule(dataSource) + "/" + dataSource.Name + "/Gemeinde/Bezeichnung"),
                new DataSourceViewModel("Gemeinde: Schlüssel", GetModule(dataSource) + "/" + dataSource.Name + "/Gemeinde/Schlüssel"),
                new DataSourceViewModel("Flächennutzungsplan: Bezeichnung", GetModule(dataSource) + "/" + dataSource.Name + "/Flächennutzungsplan/Bezeichnung"),
                new DataSourceViewModel("Flächennutzungsplan: Nummer", GetModule(dataSource) + "/" + dataSource.Name + "/Flächennutzungsplan/Nummer"),
                new DataSourceViewModel("Flächennutzungsplan: Ausfertigung", GetModule(dataSource) + "/" + dataSource.Name + "/Flächennutzungsplan/Ausfertigung"),
                new DataSourceViewModel("Flächennutzungsplan: Verweis", GetModule(dataSource) + "/" + dataSource.Name + "/Flächennutzungsplan/Verweis"),
                new DataSourceViewModel("BauGB", GetModule(dataSource) + "/" + dataSource.Name + "/BauGB"),
                new DataSourceViewModel("Bebauungspläne (Tabelle)", GetModule(dataSource) + "/" + dataSource.Name + "/Bebauungspläne/Bebauungsplan", DataSourceTypeEnum.Table),
                new DataSourceViewModel("Bebauungspläne (Auflistung)", GetModule(dataSource) + "/" + dataSource.Name + "/Bebauungspläne/Bebauungsplan", DataSourceTypeEnum.List),
                new DataSourceViewModel("Bebauungsplan: Bezeichnung", "./Bezeichnung"),
                new DataSourceViewModel("Bebauungsplan: Nummer", "./Nummer"),
                new DataSourceViewModel("Bebauungsplan: Ausfertigung", "./Ausfertigung"),
                new DataSourceViewModel("Bebauungsplan: Verweis", "./Verweis"),
                new DataSourceViewModel("Flurstücke (Tabelle)", GetModule(dataSource) + "/" + dataSource.Name + "/Flurstücke/Flurstück", DataSourceTypeEnum.Table),
                new DataSourceViewModel("Flurstücke (Auflistung)", GetModule(dataSource) + "/" + dataSource.Name + "/Flurstücke/Flurstück", DataSourceTypeEnum.List),
                new DataSourceViewModel("Flurstück: Land: Schlüssel", "./Land/Schlüssel"), 
                new DataSourceViewModel("Flurstück: Land: Name", "./Land/Name"),
                new DataSourceViewModel("Flurstück: Gemarkung: Schlüssel", "./Gemarkung/Schlüssel"),
                new DataSourceViewModel("Flurstück: Gemarkung: Name", "./Gemarkung/Name"),
                new DataSourceViewModel("Flurstück: Flur", "./Flur"),
                new DataSourceViewModel("Flurstück: Zähler", "./Zähler"),
                new DataSourceViewModel("Flurstück: Nenner", "./Nenner"),
                new DataSourceViewModel("Flurstück: Folge", "./Folge"),
                new DataSourceViewModel("Flurstück: ALKIS-Kennzeichen", "./ALKIS-Kennzeichen"),
                new DataSourceViewModel("Flurstücksliste", GetModule(dataSource) + "/" + dataSource.Name + "/Flurstücksliste"),
                new DataSourceViewModel("Adressen (Tabelle)", GetModule(dataSource) + "/" + dataSource.Name + "/Adressen/Adresse", DataSourceTypeEnum.Table),
                new DataSourceViewModel("Adressen (Auflistung)", GetModule(dataSource) + "/" + dataSource.Name + "/Adressen/Adresse", DataSourceTypeEnum.List),
                new DataSourceViewModel("Adresse: PLZ", "./PLZ"),
                new DataSourceViewModel("Adresse: Ort", "./Ort"),
                new DataSourceViewModel("Adresse: Ortsteil", "./Ortsteil"),
                new DataSourceViewModel("Adresse: Straße: Schlüssel", "./Straße/Schlüssel"),
                new DataSourceViewModel("Adresse: Straße: Name", "./Straße/Name"),
                new DataSourceViewModel("Adresse: Hausnummer", "./Hausnummer"),
                new DataSourceViewModel("Adresse: Hausnummernzusatz", "./Hausnummernzusatz"),
                new DataSourceViewModel("Adressenliste", GetModule(dataSource) + "/" + dataSource.Name + "/Adressenliste")
            };
        }

        /// <summary>
        /// The Kosten part differs from GetKostenDataSources: the repeated element is
        /// "Kostenposition", not "Position", and its children add Kommentar. Kosten exposes Name
        /// and Summe instead of Titel, and no Table/List pair is offered for Kosten itself. The
        /// Nebenbestimmung child "./Nummer" and the Kostenposition child "./Nummer" are the same
        /// string and differ only by label.
        /// </summary>
        private static List<DataSourceViewModel> GetBescheiderstellungDataSources(DocumentDefinitionDataSource dataSource)
        {
            // The two Anzahl fields are plain absolute scalars. They come first, before the two
            // collections they count.
            return new List<DataSourceViewModel> {
                new DataSourceViewModel("Anzahl der Nebenbestimmungen", GetModule(dataSource) + "/" + dataSource.Name + "/AnzahlNebenbestimmungen"),
                new DataSourceViewModel("Anzahl der Kostenpositionen", GetModule(dataSource) + "/" + dataSource.Name + "/AnzahlKostenpositionen"),
                new DataSourceViewModel("Nebenbestimmungen (Tabelle)", GetModule(dataSource) + "/" + dataSource.Name + "/Nebenbestimmungen/Nebenbestimmung", DataSourceTypeEnum.Table),
                new DataSourceViewModel("Nebenbestimmungen (Auflistung)", GetModule(dataSource) + "/" + dataSource.Name + "/Nebenbestimmungen/Nebenbestimmung", DataSourceTypeEnum.List),
                new DataSourceViewModel("Nebenbestimmung: Nummer", "./Nummer"),
                new DataSourceViewModel("Nebenbestimmung: Text", "./Text"),
                new DataSourceViewModel("Nebenbestimmung: Art", "./Art"),
                new DataSourceViewModel("Kosten: Fälligkeitsdatum", GetModule(dataSource) + "/" + dataSource.Name + "/Kosten/Fälligkeitsdatum"),
                new DataSourceViewModel("Kosten: Name", GetModule(dataSource) + "/" + dataSource.Name + "/Kosten/Name"),
                new DataSourceViewModel("Kosten: Summe", GetModule(dataSource) + "/" + dataSource.Name + "/Kosten/Summe"),
                new DataSourceViewModel("Kosten: Positionen (Tabelle)", GetModule(dataSource) + "/" + dataSource.Name + "/Kosten/Positionen/Kostenposition", DataSourceTypeEnum.Table),
                new DataSourceViewModel("Kosten: Positionen (Auflistung)", GetModule(dataSource) + "/" + dataSource.Name + "/Kosten/Positionen/Kostenposition", DataSourceTypeEnum.List),
                new DataSourceViewModel("Kosten: Position: Aufnahme in Summe", "./AufnahmeInSumme"),
                new DataSourceViewModel("Kosten: Position: Betrag", "./Betrag"),
                new DataSourceViewModel("Kosten: Position: Kommentar", "./Kommentar"),
                new DataSourceViewModel("Kosten: Position: Berechnungstext", "./Berechnungstext"),
                new DataSourceViewModel("Kosten: Position: Rechtsgrundlage", "./Rechtsgrundlage"),
                new DataSourceViewModel("Kosten: Position: Tarifstellennummer", "./Tarifstellennummer"),
                new DataSourceViewModel("Kosten: Position: Tarifstellenbeschreibung", "./Tarifstellenbeschreibung"),
                new DataSourceViewModel("Kosten: Position: Übermittlungsdatum", "./Übermittlungsdatum"),
                new DataSourceViewModel("Kosten: Position: Nummer", "./Nummer")
            };
        }

        /// <summary>
        /// A single collection, Beteiligungen/Beteiligung, and every other entry is relative to it.
        /// Actor data is flattened into single segments, such as "./Akteur/PersonVorname", where
        /// GetAkteurDataSources uses nested "Person/Vorname". The two Condition entries here pass
        /// no value type, unlike the Condition entries in the Akteur builder.
        /// </summary>
        private static List<DataSourceViewModel> GetBeteiligungsverfahrenDataSources(DocumentDefinitionDataSource dataSource)
        {
            // Example: Module "Core" and Name "Beteiligung" give the collection path
            // "./CoreDaten/Beteiligung/Beteiligungen/Beteiligung". "./Akteur/Emails" is then read
            // relative to each Beteiligung element in that table or list.
            return new List<DataSourceViewModel> {
                new DataSourceViewModel("Beteiligungen (Tabelle)", GetModule(dataSource) + "/" + dataSource.Name + "/Beteiligungen/Beteiligung", DataSourceTypeEnum.Table),
                new DataSourceViewModel("Beteiligungen (Auflistung)", GetModule(dataSource) + "/" + dataSource.Name + "/Beteiligungen/Beteiligung", DataSourceTypeEnum.List),
                new DataSourceViewModel("Beteiligung: Kommentar", "./Kommentar"),
                new DataSourceViewModel("Beteiligung: Status", "./Status"),
                new DataSourceViewModel("Beteiligung: Ergebnistext", "./Ergebnistext"),
                new DataSourceViewModel("Beteiligung: Ergebnis: Name", "./Ergebnis/Name"),
                new DataSourceViewModel("Beteiligung: Ergebnis: Typ", "./Ergebnis/Typ"),
                new DataSourceViewModel("Beteiligung: Akteur: IstPerson", "./Akteur/IstPerson", DataSourceTypeEnum.Condition),
                new DataSourceViewModel("Beteiligung: Akteur: IstOrganisation", "./Akteur/IstOrganisation", DataSourceTypeEnum.Condition),
                new DataSourceViewModel("Beteiligung: Akteur: Person: Vorname", "./Akteur/PersonVorname"),
                new DataSourceViewModel("Beteiligung: Akteur: Person: Nachname", "./Akteur/PersonNachname"),
                new DataSourceViewModel("Beteiligung: Akteur: Person: Titel", "./Akteur/PersonTitel"),
                new DataSourceViewModel("Beteiligung: Akteur: Person: Anrede", "./Akteur/PersonAnrede"),
                new DataSourceViewModel("Beteiligung: Akteur: Organisation: Name", "./Akteur/OrganisationName"),
                new DataSourceViewModel("Beteiligung: Akteur: Organisation: Kurzbezeichnung", "./Akteur/OrganisationKurzbezeichnung"),
                new DataSourceViewModel("Beteiligung: Akteur: Organisation: Ansprechpartner: Vollständiger Name", "./Akteur/OrganisationAnsprechpartnerVollstaendigerName"),
                new DataSourceViewModel("Beteiligung: Akteur: Organisation: Ansprechpartner: Vorname", "./Akteur/OrganisationAnsprechpartnerVorname"),
                new DataSourceViewModel("Beteiligung: Akteur: Organisation: Ansprechpartner: Nachname", "./Akteur/OrganisationAnsprechpartnerNachname"),
                new DataSourceViewModel("Beteiligung: Akteur: Organisation: Ansprechpartner: Titel", "./Akteur/OrganisationAnsprechpartnerTitel"),
                new DataSourceViewModel("Beteiligung: Akteur: Organisation: Ansprechpartner: Anrede", "./Akteur/OrganisationAnsprechpartnerAnrede"),
                new DataSourceViewModel("Beteiligung: Akteur: Organisation: Anschreiben", "./Akteur/Anschreiben"),
                new DataSourceViewModel("Beteiligung: Akteur: Organisation: Emails", "./Akteur/Emails")
            };
        }

        /// <summary>
        /// One collection of questions with eight relative children. This is the only builder whose
        /// labels start with the "↳" character, which marks those entries as belonging to the Frage
        /// element above them.
        /// </summary>
        private static List<DataSourceViewModel> GetErgebnisInhaltlichePruefungDataSources(DocumentDefinitionDataSource dataSource)
        {
            return new List<DataSourceViewModel> {
                new DataSourceViewModel("Fragen (Tabelle)", GetModule(dataSource) + "/" + dataSource.Name + "/Fragen/Frage", DataSourceTypeEnum.Table),
                new DataSourceViewModel("Fragen (Auflistung)", GetModule(dataSource) + "/" + dataSource.Name + "/Fragen/Frage", DataSourceTypeEnum.List),
                new DataSourceViewModel("↳Frage: Gruppe", "./Gruppe"),
                new DataSourceViewModel("↳Frage: Fragestellung", "./Fragestellung"),
                new DataSourceViewModel("↳Frage: Art", "./Art"),
                new DataSourceViewModel("↳Frage: Ergebnis", "./Ergebnis"),
                new DataSourceViewModel("↳Frage: Sollwert", "./Sollwert"),
                new DataSourceViewModel("↳Frage: Planwert", "./Planwert"),
                new DataSourceViewModel("↳Frage: Kommentar", "./Kommentar"),
                new DataSourceViewModel("↳Frage: Aktion", "./Aktion")
            };
        }

        /// <summary>
        /// Four parallel groups: missing, faulty, correct and unchecked documents. Each has an
        /// absolute count field, a Table/List pair whose repeated element is always named
        /// "Dokument", and a relative Name child. Only the faulty group adds a Kommentar child.
        /// "NichtGeprüfte" keeps its "ü" in both the count and the collection path.
        /// </summary>
        private static List<DataSourceViewModel> GetDokumentenpruefungsergebnisDataSources(DocumentDefinitionDataSource dataSource)
        {
            // The comma after the final entry is allowed in a C# collection initializer and adds
            // no element.
            return new List<DataSourceViewModel> {
                new DataSourceViewModel("Anzahl fehlender Dokumente", GetModule(dataSource) + "/" + dataSource.Name + "/AnzahlFehlenderDokumente"),
                new DataSourceViewModel("Anzahl fehlerhafter Dokumente", GetModule(dataSource) + "/" + dataSource.Name + "/AnzahlFehlerhafterDokumente"),
                new DataSourceViewModel("Anzahl korrekter Dokumente", GetModule(dataSource) + "/" + dataSource.Name + "/AnzahlKorrekterDokumente"),
                new DataSourceViewModel("Anzahl nicht geprüfter Dokumente", GetModule(dataSource) + "/" + dataSource.Name + "/AnzahlNichtGeprüfterDokumente"),
                new DataSourceViewModel("Fehlende Dokumente (Tabelle)", GetModule(dataSource) + "/" + dataSource.Name + "/FehlendeDokumente/Dokument", DataSourceTypeEnum.Table),
                new DataSourceViewModel("Fehlende Dokumente (Auflistung)", GetModule(dataSource) + "/" + dataSource.Name + "/FehlendeDokumente/Dokument", DataSourceTypeEnum.List),
                new DataSourceViewModel("Fehlendes Dokument: Name", "./Name"),
                new DataSourceViewModel("Fehlerhafte Dokumente (Tabelle)", GetModule(dataSource) + "/" + dataSource.Name + "/FehlerhafteDokumente/Dokument", DataSourceTypeEnum.Table),
                new DataSourceViewModel("Fehlerhafte Dokumente (Auflistung)", GetModule(dataSource) + "/" + dataSource.Name + "/FehlerhafteDokumente/Dokument", DataSourceTypeEnum.List),
                new DataSourceViewModel("Fehlerhaftes Dokument: Name", "./Name"),
                new DataSourceViewModel("Fehlerhaftes Dokument: Kommentar", "./Kommentar"),
                new DataSourceViewModel("Korrekte Dokumente (Tabelle)", GetModule(dataSource) + "/" + dataSource.Name + "/KorrekteDokumente/Dokument", DataSourceTypeEnum.Table),
                new DataSourceViewModel("Korrekte Dokumente (Auflistung)", GetModule(dataSource) + "/" + dataSource.Name + "/KorrekteDokumente/Dokument", DataSourceTypeEnum.List),
                new DataSourceViewModel("Korrektes Dokument: Name", "./Name"),
                new DataSourceViewModel("Nicht geprüfte Dokumente (Tabelle)", GetModule(dataSource) + "/" + dataSource.Name + "/NichtGeprüfteDokumente/Dokument", DataSourceTypeEnum.Table),
                new DataSourceViewModel("Nicht geprüfte Dokumente (Auflistung)", GetModule(dataSource) + "/" + dataSource.Name + "/NichtGeprüfteDokumente/Dokument", DataSourceTypeEnum.List),
                new DataSourceViewModel("Nicht geprüftes Dokument: Name", "./Name"),
            };
        }

        /// <summary>
        /// The collection path is Name + "/Dokument" with no wrapper element, unlike the
        /// "Dokumente/Dokument" path in GetAntragDataSources. Here the data source's own element
        /// holds the Dokument elements directly.
        /// </summary>
        private static List<DataSourceViewModel> GetAntragsdokumenteDataSources(DocumentDefinitionDataSource dataSource)
        {
            return new List<DataSourceViewModel> {
                new DataSourceViewModel("Antragsdokumente (Tabelle)", GetModule(dataSource) + "/" + dataSource.Name + "/Dokument", DataSourceTypeEnum.Table),
                new DataSourceViewModel("Antragsdokumente (Auflistung)", GetModule(dataSource) + "/" + dataSource.Name + "/Dokument", DataSourceTypeEnum.List),
                new DataSourceViewModel("Antragsdokument: Name", "./Name"),
                new DataSourceViewModel("Antragsdokument: Datum", "./Datum"),
                new DataSourceViewModel("Antragsdokument: Kennzeichen", "./Kennzeichen")
            };
        }

        /// <summary>
        /// The label "Verantwortlichkeit: Vollständiger Name" maps to the segment "Name", not to
        /// "VollstaendigerName" as in the Akteur builder. The AkteurInnen and Grundstücke
        /// collections expose only a relative "./Rolle" child. Further fields of those elements are
        /// not listed here, although the Akteur*in and Grundstück builders define them.
        /// </summary>
        private static List<DataSourceViewModel> GetAntragDataSources(DocumentDefinitionDataSource dataSource)
        {
            // Dokument children include "./Version", which GetAntragsdokumenteDataSources does not
            // offer for its own Dokument elements.
            return new List<DataSourceViewModel> {
                new DataSourceViewModel("Id", GetModule(dataSource) + "/" + dataSource.Name + "/Id"),
                new DataSourceViewModel("Antragsdatum", GetModule(dataSource) + "/" + dataSource.Name + "/Antragsdatum"),
                new DataSourceViewModel("Eingangsdatum", GetModule(dataSource) + "/" + dataSource.Name + "/Eingangsdatum"),
                new DataSourceViewModel("Aktenzeichen", GetModule(dataSource) + "/" + dataSource.Name + "/Aktenzeichen"),
                new DataSourceViewModel("Antragsart", GetModule(dataSource) + "/" + dataSource.Name + "/Antragsart"),
                new DataSourceViewModel("Verantwortlichkeit: Id", GetModule(dataSource) + "/" + dataSource.Name + "/Verantwortlichkeit/Id"),
                new DataSourceViewModel("Verantwortlichkeit: Anrede", GetModule(dataSource) + "/" + dataSource.Name + "/Verantwortlichkeit/Anrede"),
                new DataSourceViewModel("Verantwortlichkeit: Vorname", GetModule(dataSource) + "/" + dataSource.Name + "/Verantwortlichkeit/Vorname"),
                new DataSourceViewModel("Verantwortlichkeit: Nachname", GetModule(dataSource) + "/" + dataSource.Name + "/Verantwortlichkeit/Nachname"),
                new DataSourceViewModel("Verantwortlichkeit: Vollständiger Name", GetModule(dataSource) + "/" + dataSource.Name + "/Verantwortlichkeit/Name"),
                new DataSourceViewModel("Vorhabenstext", GetModule(dataSource) + "/" + dataSource.Name + "/Vorhabenstext"),
                new DataSourceViewModel("Stichworte (Tabelle)", GetModule(dataSource) + "/" + dataSource.Name + "/Stichworte/Stichwort", DataSourceTypeEnum.Table),
                new DataSourceViewModel("Stichworte (Auflistung)", GetModule(dataSource) + "/" + dataSource.Name + "/Stichworte/Stichwort", DataSourceTypeEnum.List),
                new DataSourceViewModel("Stichwort: Name", "./Name"),
                new DataSourceViewModel("Dokumente (Tabelle)", GetModule(dataSource) + "/" + dataSource.Name + "/Dokumente/Dokument", DataSourceTypeEnum.Table),
                new DataSourceViewModel("Dokumente (Auflistung)", GetModule(dataSource) + "/" + dataSource.Name + "/Dokumente/Dokument", DataSourceTypeEnum.List),
                new DataSourceViewModel("Dokument: Name", "./Name"),
                new DataSourceViewModel("Dokument: Datum", "./Datum"),
                new DataSourceViewModel("Dokument: Kennzeichen", "./Kennzeichen"),
                new DataSourceViewModel("Dokument: Version", "./Version"),
                new DataSourceViewModel("AkteurInnen (Tabelle)", GetModule(dataSource) + "/" + dataSource.Name + "/Akteur_innen/Akteur_in", DataSourceTypeEnum.Table),
                new DataSourceViewModel("AkteurInnen (Auflistung)", GetModule(dataSource) + "/" + dataSource.Name + "/Akteur_innen/Akteur_in", DataSourceTypeEnum.List),
                new DataSourceViewModel("AkteurIn: Rolle", "./Rolle"),
                new DataSourceViewModel("Grundstücke (Tabelle)", GetModule(dataSource) + "/" + dataSource.Name + "/Grundstücke/Grundstück", DataSourceTypeEnum.Table),
                new DataSourceViewModel("Grundstücke (Auflistung)", GetModule(dataSource) + "/" + dataSource.Name + "/Grundstücke/Grundstück", DataSourceTypeEnum.List),
                new DataSourceViewModel("Grundstück: Rolle", "./Rolle")
            };
        }

        /// <summary>
        /// Builds the root prefix that starts every absolute path in this class. It is called once
        /// per absolute entry, so a single list may call it dozens of times, always with the same
        /// result for the same dataSource.
        /// </summary>
        private static string GetModule(DocumentDefinitionDataSource dataSource)
        {
            switch(dataSource.Module) {
                case "Core":
                    // Only the exact string "Core" maps here. "core" takes the default branch and
                    // becomes "./ModulDaten/core".
                    return "./CoreDaten";
                    
                default:
                    // Any other module goes under ModulDaten. Example: Module "Bau" gives
                    // "./ModulDaten/Bau", and with Name "Antrag" the Id entry becomes
                    // "./ModulDaten/Bau/Antrag/Id". A null Module reaches this branch, and
                    // concatenating null adds nothing. The prefix is then "./ModulDaten/", and
                    // paths contain a doubled slash, as in "./ModulDaten//Antrag/Id", rather than
                    // throwing.
                    return "./ModulDaten/" + dataSource.Module;
            }
        }
    }
}
