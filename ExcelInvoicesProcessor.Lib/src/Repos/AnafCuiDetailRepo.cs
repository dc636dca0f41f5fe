/*
 * Thin data access over the registry cache. Each method builds a context from the given connection
 * string, does one query or one change, and disposes the context, so no tracked state carries over
 * between calls.
 */
using ExcelInvoicesProcessor.SqliteDb;
using ExcelInvoicesProcessor.SqliteDb.Entities;
using Microsoft.EntityFrameworkCore;

namespace ExcelInvoicesProcessor.Lib.Repos;

/// <summary>
/// The registry cache in the local SQLite database; each call opens its own context.
/// </summary>
public class AnafCuiDetailRepo : IAnafCuiDetailRepo
{
    public async Task<List<AnafCuiDetail>> FindAsync(List<long> cuis, string sqliteConnString)
    {
        await using var ctx = new SqliteDbContext(sqliteConnString);
        // This becomes an SQL IN over the list. An empty list returns an empty result, and if one
        // CUI has several rows, all of them come back.
        return await ctx.AnafCuiDetails.Where(x => cuis.Contains(x.Cui)).ToListAsync();
    }

    public async Task SaveAsync(AnafCuiDetail data, string sqliteConnString)
    {
        await using var ctx = new SqliteDbContext(sqliteConnString);
        await ctx.AnafCuiDetails.AddAsync(data);
        await ctx.SaveChangesAsync();
    }

    public async Task DeleteAsync(AnafCuiDetail data, string sqliteConnString)
    {
        await using var ctx = new SqliteDbContext(sqliteConnString);
        // On a fresh context, Remove attaches the entity by its Id. The object passed in must
        // therefore carry the Id of an existing row, or SaveChangesAsync fails.
        ctx.AnafCuiDetails.Remove(data);
        await ctx.SaveChangesAsync();
    }
}
