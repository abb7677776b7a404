/*
 * EF Core context with one table per reference list and one for beam records; the services reach
 * them through Set<T>() or BeamInfoRecords, and the web module points it at SQLite and creates the
 * schema at startup.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.BeamInfoManagement.Infos;
using Zalvotia.Ics.BeamInfoManagement.Records;

namespace Zalvotia.Ics.BeamInfoManagement.EntityFrameworkCore
{
    public class BeamInfoManagementDbContext : DbContext
    {
        public DbSet<ProjectInfo> ProjectInfos { get; set; }
        public DbSet<BeamType> BeamTypes { get; set; }
        public DbSet<ConcreteStrength> ConcreteStrengths { get; set; }
        public DbSet<DesignUnit> DesignUnits { get; set; }
        public DbSet<SupervisionUnit> SupervisionUnits { get; set; }
        public DbSet<ConstructionUnit> ConstructionUnits { get; set; }
        public DbSet<BeamInfoRecord> BeamInfoRecords { get; set; }

        public BeamInfoManagementDbContext(DbContextOptions<BeamInfoManagementDbContext> options) : base(options)
        {
        }
    }
}
