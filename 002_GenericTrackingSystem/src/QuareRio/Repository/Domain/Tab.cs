/*
 * Titled tab whose TabProp list starts empty and holds the props laid out on it.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    public class Tab
    {
        public int TabId { get; set; }
        public string TabMainTitle { get; set; }
        public string TabDescription { get; set; }

        public List<TabProp> TabProps { get; set; } = new List<TabProp>();
    }

}
