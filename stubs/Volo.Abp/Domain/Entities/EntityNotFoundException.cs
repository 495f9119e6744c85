// Stand-in for ABP's EntityNotFoundException.
namespace Volo.Abp.Domain.Entities;

public class EntityNotFoundException(Type entityType, object? id = null)
    : Exception($"There is no such an entity. Entity type: {entityType.FullName}, id: {id}");
