// Stand-in for ABP's CrudAppService.
using System.Linq.Dynamic.Core;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;

namespace Volo.Abp.Application.Services;

public abstract class CrudAppService<TEntity, TGetOutputDto, TKey, TGetListInput, TCreateInput, TUpdateInput>(IRepository<TEntity, TKey> repository)
    : ApplicationService, ICrudAppService<TGetOutputDto, TKey, TGetListInput, TCreateInput, TUpdateInput>
    where TEntity : Entity<TKey>
    where TGetListInput : PagedAndSortedResultRequestDto
{
    protected IRepository<TEntity, TKey> Repository { get; } = repository;
    protected virtual string? GetPolicyName { get; set; }
    protected virtual string? GetListPolicyName { get; set; }
    protected virtual string? CreatePolicyName { get; set; }
    protected virtual string? UpdatePolicyName { get; set; }
    protected virtual string? DeletePolicyName { get; set; }

    public virtual async Task<TGetOutputDto> GetAsync(TKey id)
    {
        return await MapToGetOutputDtoAsync(await GetEntityByIdAsync(id));
    }

    public virtual async Task<PagedResultDto<TGetOutputDto>> GetListAsync(TGetListInput input)
    {
        await CheckGetListPolicyAsync();
        var query = await CreateFilteredQueryAsync(input);
        var totalCount = await AsyncExecuter.CountAsync(query);
        query = input.Sorting.IsNullOrWhiteSpace() ? ApplyDefaultSorting(query) : query.OrderBy(input.Sorting!);
        var entities = await AsyncExecuter.ToListAsync(query.Skip(input.SkipCount).Take(input.MaxResultCount));
        return new PagedResultDto<TGetOutputDto>(totalCount, await MapToGetListOutputDtosAsync(entities));
    }

    public virtual async Task<TGetOutputDto> CreateAsync(TCreateInput input)
    {
        var entity = await Repository.InsertAsync(await MapToEntityAsync(input));
        return await MapToGetOutputDtoAsync(entity);
    }

    public virtual async Task<TGetOutputDto> UpdateAsync(TKey id, TUpdateInput input)
    {
        var entity = ObjectMapper.Map(input, await GetEntityByIdAsync(id));
        return await MapToGetOutputDtoAsync(await Repository.UpdateAsync(entity));
    }

    public virtual Task DeleteAsync(TKey id) => Repository.DeleteAsync(id);

    /// <summary>
    /// Always passes; ABP authorizes GetListPolicyName here, and its Get, Create, Update and Delete
    /// methods also check their policies, which this stub never reads.
    /// </summary>
    protected virtual Task CheckGetListPolicyAsync() => Task.CompletedTask;

    protected virtual async Task<IQueryable<TEntity>> CreateFilteredQueryAsync(TGetListInput input) => await Repository.GetQueryableAsync();

    protected virtual IQueryable<TEntity> ApplyDefaultSorting(IQueryable<TEntity> query) => query.OrderBy(x => x.Id);

    protected virtual Task<TEntity> GetEntityByIdAsync(TKey id) => Repository.GetAsync(id);

    protected virtual Task<TEntity> MapToEntityAsync(TCreateInput input) => Task.FromResult(ObjectMapper.Map<TCreateInput, TEntity>(input));

    protected virtual Task<TGetOutputDto> MapToGetOutputDtoAsync(TEntity entity) => Task.FromResult(ObjectMapper.Map<TEntity, TGetOutputDto>(entity));

    protected virtual Task<List<TGetOutputDto>> MapToGetListOutputDtosAsync(List<TEntity> entities) =>
        Task.FromResult(ObjectMapper.Map<List<TEntity>, List<TGetOutputDto>>(entities));
}
