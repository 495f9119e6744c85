// Stand-in for ABP's async queryable executer.
using Microsoft.EntityFrameworkCore;

namespace Volo.Abp.Linq;

public class AsyncQueryableExecuter
{
    /// <summary>
    /// Always EF Core; ABP also runs plain LINQ queryables.
    /// </summary>
    public Task<List<T>> ToListAsync<T>(IQueryable<T> queryable) => queryable.ToListAsync();

    public Task<int> CountAsync<T>(IQueryable<T> queryable) => queryable.CountAsync();

    public Task<T> MaxAsync<T>(IQueryable<T> queryable) => queryable.MaxAsync();

    public Task<T> MinAsync<T>(IQueryable<T> queryable) => queryable.MinAsync();
}
