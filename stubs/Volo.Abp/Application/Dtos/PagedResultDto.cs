// Stand-in for ABP's PagedResultDto.
namespace Volo.Abp.Application.Dtos;

public class PagedResultDto<T>(long totalCount, IReadOnlyList<T> items) : ListResultDto<T>(items)
{
    public long TotalCount { get; } = totalCount;
}
