// Stand-in for ABP's ListResultDto.
namespace Volo.Abp.Application.Dtos;

public class ListResultDto<T>(IReadOnlyList<T> items)
{
    public IReadOnlyList<T> Items { get; } = items;
}
