// Stand-in for ABP's EF Core repository.
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Entities.Events;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.EventBus;
using Volo.Abp.Linq;

namespace Volo.Abp.EntityFrameworkCore;

public class EfCoreRepository<TDbContext, TEntity, TKey>(IServiceProvider serviceProvider) : IRepository<TEntity, TKey>, ITransientDependency
    where TDbContext : DbContext
    where TEntity : Entity<TKey>
{
    protected TDbContext DbContext => serviceProvider.GetRequiredService<TDbContext>();
    protected DbSet<TEntity> DbSet => DbContext.Set<TEntity>();
    public AsyncQueryableExecuter AsyncExecuter { get; } = new();

    public Task<IQueryable<TEntity>> GetQueryableAsync() => Task.FromResult<IQueryable<TEntity>>(DbSet);

    public Task<List<TEntity>> GetListAsync() => DbSet.ToListAsync();

    public Task<List<TEntity>> GetListAsync(Expression<Func<TEntity, bool>> predicate) => DbSet.Where(predicate).ToListAsync();

    /// <summary>
    /// includeDetails is ignored; ABP loads related details when it is true.
    /// </summary>
    public async Task<TEntity> GetAsync(TKey id, bool includeDetails = true) =>
        await DbSet.FindAsync(id) ?? throw new EntityNotFoundException(typeof(TEntity), id);

    public async Task<TEntity> GetAsync(Expression<Func<TEntity, bool>> predicate) =>
        await FirstOrDefaultAsync(predicate) ?? throw new EntityNotFoundException(typeof(TEntity));

    public Task<TEntity?> FirstOrDefaultAsync(Expression<Func<TEntity, bool>> predicate) => DbSet.FirstOrDefaultAsync(predicate);

    public async Task<TEntity> InsertAsync(TEntity entity)
    {
        DbContext.Add(entity);
        await PublishAndSaveAsync(entity);
        return entity;
    }

    public async Task<TEntity> UpdateAsync(TEntity entity)
    {
        DbContext.Update(entity);
        await PublishAndSaveAsync(entity);
        return entity;
    }

    public async Task DeleteAsync(TKey id)
    {
        var entity = await DbSet.FindAsync(id);
        if (entity != null)
        {
            DbContext.Remove(entity);
            await PublishAndSaveAsync(entity);
        }
    }

    /// <summary>
    /// Saves at once after calling handlers; ABP normally saves when the unit of work completes
    /// unless autoSave is set.
    /// </summary>
    private async Task PublishAndSaveAsync(TEntity entity)
    {
        foreach (var handler in serviceProvider.GetServices<ILocalEventHandler<EntityChangedEventData<TEntity>>>())
        {
            await handler.HandleEventAsync(new EntityChangedEventData<TEntity>(entity));
        }
        await DbContext.SaveChangesAsync();
    }
}
