/*
 * Maps Tab to a table named Tabs, plural unlike most tables here, with TabId as primary key.
 */
using QuareRio.Repository.Domain;
using QuareRio.Repository.Domain.Enums;
using System.Data.Entity.ModelConfiguration;

namespace QuareRio.Repository.Configuration
{
    public class TabConfiguration : EntityTypeConfiguration<Tab>
    {
        public TabConfiguration()
        {
            HasKey(k => k.TabId);
            ToTable("Tabs");
        }
    }
}
