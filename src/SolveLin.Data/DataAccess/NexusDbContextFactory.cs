/*
 * Creates SQLite-backed NexusDbContext instances from a stored connection string, behind an
 * interface so callers need not configure contexts themselves.
 */
using Microsoft.EntityFrameworkCore;

namespace SolveLin.Data.DataAccess;

public interface INexusDbContextFactory
{
    NexusDbContext CreateDbContext();
}

public class NexusDbContextFactory : INexusDbContextFactory
{
    private readonly string _connectionString;

    public NexusDbContextFactory(string connectionString)
    {
        _connectionString = connectionString;
    }

    public NexusDbContext CreateDbContext()
    {
        // Options are rebuilt on every call, so each call returns a new context that the factory
        // does not track; the caller must dispose it.
        var optionsBuilder = new DbContextOptionsBuilder<NexusDbContext>();
        optionsBuilder.UseSqlite(_connectionString);

        return new NexusDbContext(optionsBuilder.Options);
    }
}
