/*
 * Checks the model classes' per-property error indexer and their document-level Validate. The
 * indexer returns an error string for a property name, or null when the value passes. The
 * uniqueness test instead collects the member names from Validate's results.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Xunit;

namespace WpfApp1.Tests
{
    public class ModelTests
    {
        [Fact]
        public void FieldChecksReadTheirMessagesFromTheResources()
        {
            // A three-digit value falls outside the range and returns the range message; the
            // four-digit value on the next line returns null.
            Assert.Equal("Érték: 1000 - 9999", new KiepitesiCimAdatok { iranyitoszam = "123" }["iranyitoszam"]);
            Assert.Null(new KiepitesiCimAdatok { iranyitoszam = "1234" }["iranyitoszam"]);
            // The expected text is read from the resources, so this assertion still holds if the
            // resource wording changes.
            Assert.Equal(Properties.Resources.validStringError, new Uzemelteto { nev = " Kft" }["nev"]);
        }

        [Fact]
        public void EirpIsCheckedAgainstTheInstallationClass()
        {
            // The error text begins with the class name: 2.5 fails for E2 and 2.0 fails for E10,
            // while 3.0 passes for E10.
            Assert.StartsWith("E2 ", new BerendezesUj { telepitesiosztaly = TelepitesiOsztaly.E2, eirp = 2.5 }["eirp"]);
            Assert.StartsWith("E10 ", new BerendezesUj { telepitesiosztaly = TelepitesiOsztaly.E10, eirp = 2.0 }["eirp"]);
            Assert.Null(new BerendezesUj { telepitesiosztaly = TelepitesiOsztaly.E10, eirp = 3.0 }["eirp"]);
        }

        [Fact]
        public void IdentifiersMustBeUniqueIgnoringCase()
        {
            string[] Members(string[] uj, string[] torlendo)
            {
                var doc = new sawapadatszolgaltatas
                {
                    ujberendezesek = uj?.Select(a => new BerendezesUj { azonosito = a }).ToArray(),
                    torlendoberendezesek = torlendo?.Select(a => new BerendezesTorles { azonosito = a }).ToArray(),
                };
                return doc.Validate(new ValidationContext(doc)).SelectMany(r => r.MemberNames).Distinct().ToArray();
            }

            Assert.Empty(Members(new[] { "abc123", "abc124" }, new[] { "xyz123" }));
            // A case-only duplicate inside one list flags that list and the identifier; a clash
            // across the two lists flags both lists.
            Assert.Equal(new[] { "ujberendezesek", "azonosito" }, Members(new[] { "abc123", "ABC123" }, null));
            Assert.Equal(new[] { "torlendoberendezesek", "azonosito" }, Members(null, new[] { "xyz123", "Xyz123" }));
            Assert.Equal(new[] { "ujberendezesek", "torlendoberendezesek", "azonosito" }, Members(new[] { "abc123" }, new[] { "ABC123" }));
        }
    }
}
