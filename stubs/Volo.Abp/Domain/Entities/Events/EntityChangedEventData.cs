// Stand-in for ABP's EntityChangedEventData.
namespace Volo.Abp.Domain.Entities.Events;

public class EntityChangedEventData<TEntity>(TEntity entity)
{
    public TEntity Entity { get; } = entity;
}
