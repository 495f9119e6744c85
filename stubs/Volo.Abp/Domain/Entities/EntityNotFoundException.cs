// Stand-in for ABP's EntityNotFoundException.
namespace Volo.Abp.Domain.Entities;

public class EntityNotFoundException(Type entityType, object? id = null)
    : Exception($"{entityType.Name} {id} is not found.");
