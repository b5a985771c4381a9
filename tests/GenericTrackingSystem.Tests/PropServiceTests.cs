using System.Collections.Generic;
using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Services;
using QuareRio.Repository.Domain;
using Xunit;

namespace GenericTrackingSystem.Tests
{
    /// <summary>PropService's search rules over preloaded values; they read no database.</summary>
    public class PropServiceTests
    {
        private static readonly ZENDALIXApplicationDTO App = new ZENDALIXApplicationDTO { ZENDALIXApplicationId = 1 };

        private static readonly List<PropValue> Values = new List<PropValue>
        {
            new PropValue { ZENDALIXApplicationId = 1, PropId = 10, DBValue = "Main Street Project" },
            new PropValue { ZENDALIXApplicationId = 1, PropId = 20, DBValue = "2" },
            new PropValue { ZENDALIXApplicationId = 2, PropId = 10, DBValue = "Harbor Cleanup" }
        };

        private static readonly List<PropListValueLU> Lookups = new List<PropListValueLU> { new PropListValueLU { PropId = 20, PropListId = 5 } };

        private static readonly List<PropListValue> ListValues = new List<PropListValue>
        {
            new PropListValue { PropListId = 5, DBValue = "1", DisplayValue = "Pending" },
            new PropListValue { PropListId = 5, DBValue = "2", DisplayValue = "Approved" },
            new PropListValue { PropListId = 6, DBValue = "2", DisplayValue = "Rejected" }
        };

        [Fact]
        public void ValueSearchIgnoresCaseAndLooksOnlyAtTheAppsValues()
        {
            var service = new PropService(null);
            Assert.True(service.PropValuesOfAppContainSearchString("street", App, Values));
            Assert.False(service.PropValuesOfAppContainSearchString("harbor", App, Values));
        }

        [Fact]
        public void DropDownSearchMatchesTheDisplayTextOfTheStoredEntryOfTheFieldsList()
        {
            var service = new PropService(null);
            Assert.True(service.PropValueDropDownsOfAppContainSearchString("APPROVED", App, Values, Lookups, ListValues));
            // "Pending" is in the list but not chosen; "Rejected" has the chosen DBValue in another list.
            Assert.False(service.PropValueDropDownsOfAppContainSearchString("pending", App, Values, Lookups, ListValues));
            Assert.False(service.PropValueDropDownsOfAppContainSearchString("rejected", App, Values, Lookups, ListValues));
        }
    }
}
