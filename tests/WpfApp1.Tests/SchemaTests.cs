/*
 * Serializes a fully filled document, checks it against the sawap11.xsd schema read from the test
 * output directory, and reads it back. Complete returns a new valid document on each call, so each
 * failure case can break one field on its own copy. That copy then goes through Serialize and then
 * Validate. Validate returns the schema messages it collected, which is empty when the document is
 * valid.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Xunit;

namespace WpfApp1.Tests
{
    public class SchemaTests
    {
        /// <summary>
        /// Each call builds fresh objects, so a test can change the result without affecting other
        /// tests.
        /// </summary>
        private static sawapadatszolgaltatas Complete() => new sawapadatszolgaltatas
        {
            uzemelteto = new Uzemelteto { nev = "Példa Kft", adoszam = "12345678-2-42" },
            ujberendezesek = new[]
            {
                new BerendezesUj
                {
                    azonosito = "ABC-123456",
                    kiepitesdatum = new DateTime(2026, 12, 1),
                    cimadat = new KiepitesiCimAdatok { iranyitoszam = "1133", telepules = "Budapest", cim = "Váci út 1." },
                    foldterulet = FoldteruletMinositese.belterulet,
                    tobbszolgaltato = true,
                    eov_koordinata = new EOV_Koordinata { x = "240000", y = "650000" },
                    kiepiteshelye = KiepitesHelye.kulteren,
                    tengerszintfelettimagassag = "110",
                    antennamagassag = 12.5,
                    telepitesiosztaly = TelepitesiOsztaly.E10,
                    eirp = 3.5,
                    tipus = "Cella X",
                    berendezesterfogata = "20",
                    berendezesszine = "szürke",
                    technologia = new[] { BerendezesTechnologia.Item5G, BerendezesTechnologia.WIFI },
                    frekvencia = new[] { BerendezesFrekvenciasav.Item18GHz, BerendezesFrekvenciasav.Item6GHz1 },
                    ItemsElementName = new[] { ItemsChoiceType.telepitesmegfelelb, ItemsChoiceType.feltetelekleirasa },
                    Items = new object[] { true, "Árnyékolással" },
                },
            },
            torlendoberendezesek = new[] { new BerendezesTorles { azonosito = "OLD-000001", torlesdatuma = new DateTime(2026, 12, 2) } },
        };

        // As MainWindow.Serialize and MainWindow.ValidateXML do it.
        private static string Serialize(sawapadatszolgaltatas data)
        {
            // Without a byte order mark, GetString's result starts directly with the XML
            // declaration, so two serializations compare as equal text.
            var settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) };
            using var ms = new MemoryStream();
            // The writer is disposed before the stream is read, so all buffered output has reached
            // it.
            using (var writer = XmlWriter.Create(ms, settings))
            {
                new XmlSerializer(typeof(sawapadatszolgaltatas)).Serialize(writer, data);
            }
            return Encoding.UTF8.GetString(ms.ToArray());
        }

        private static string Validate(string xml)
        {
            var doc = new XmlDocument();
            // A null namespace makes the schema's own target namespace apply.
            doc.Schemas.Add(null, Path.Combine(AppContext.BaseDirectory, "sawap11.xsd"));
            doc.LoadXml(xml);
            var sb = new StringBuilder();
            // With a handler, each problem is passed to the handler instead of being thrown, so
            // every message is gathered.
            doc.Validate((o, e) => sb.AppendLine(e.Message));
            return sb.ToString();
        }

        [Fact]
        public void SerializedDocumentValidatesAndReadsBack()
        {
            string xml = Serialize(Complete());

            Assert.Equal("", Validate(xml));
            var back = (sawapadatszolgaltatas)new XmlSerializer(typeof(sawapadatszolgaltatas)).Deserialize(new StringReader(xml));
            // Serializing the read-back object must reproduce the same text exactly, so no field
            // is lost or changed.
            Assert.Equal(xml, Serialize(back));
            // Items holds the choice values, matched by index to ItemsElementName.
            Assert.Equal("Árnyékolással", back.ujberendezesek[0].Items[1]);
            Assert.Equal(BerendezesFrekvenciasav.Item6GHz1, back.ujberendezesek[0].frekvencia[1]);
        }

        [Fact]
        public void SchemaNamesWhatIsWrong()
        {
            var noName = Complete();
            noName.uzemelteto.nev = null;
            Assert.Contains("expected: 'nev'", Validate(Serialize(noName)));

            var badX = Complete();
            badX.ujberendezesek[0].eov_koordinata.x = "abc";
            Assert.Contains("sawap_xml/1.11:x' element is invalid", Validate(Serialize(badX)));

            var noChoice = Complete();
            // Clearing both arrays leaves the required choice empty; the message lists the
            // elements the schema accepts there.
            noChoice.ujberendezesek[0].Items = null;
            noChoice.ujberendezesek[0].ItemsElementName = null;
            Assert.Contains("telepites-megfelel-a, telepites-megfelel-b", Validate(Serialize(noChoice)));
        }
    }
}
