/*
 * Serves create, read, update, delete and list operations for tunnel positioning cars through
 * ABP's CrudAppService, with a separate permission policy for reads, creates, updates and deletes.
 * Paged list queries narrow the base query by whichever optional filters the input carries. Every
 * output DTO gets the name of its linked info record, looked up through a second repository.
 * GetAllListAsync skips paging and returns every car of one info, using the same list permission
 * and name lookup.
 */
using Zalvotia.Ics.TunnelPositioning.Infos.Dtos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.TunnelPositioning.Infos
{
    public class TunnelPositioningCarAppService :
        CrudAppService<
            TunnelPositioningCar,
            TunnelPositioningCarDto,
            Guid,
            TunnelPositioningCarGetListInput,
            CreateTunnelPositioningCarDto,
            UpdateTunnelPositioningCarDto>, ITunnelPositioningCarAppService
    {
        private readonly ITunnelPositioningCarRepository _repository;
        private readonly ITunnelPositioningInfoRepository _infoRepository;

        protected override string? GetPolicyName { get; set; } = "TunnelPositioning.TunnelPositioningCar";
        protected override string? GetListPolicyName { get; set; } = "TunnelPositioning.TunnelPositioningCar";
        protected override string? CreatePolicyName { get; set; } = "TunnelPositioning.TunnelPositioningCar.Create";
        protected override string? UpdatePolicyName { get; set; } = "TunnelPositioning.TunnelPositioningCar.Update";
        protected override string? DeletePolicyName { get; set; } = "TunnelPositioning.TunnelPositioningCar.Delete";

        public TunnelPositioningCarAppService(ITunnelPositioningCarRepository repository, ITunnelPositioningInfoRepository infoRepository)
            : base(repository)
        {
            _repository = repository;
            _infoRepository = infoRepository;
        }

        /// <summary>
        /// Each WhereIf applies its condition only when that input value is set, so an empty input
        /// returns the unfiltered base query; a null or whitespace Name is ignored, and any other
        /// Name matches by substring.
        /// </summary>
        protected override async Task<IQueryable<TunnelPositioningCar>> CreateFilteredQueryAsync(TunnelPositioningCarGetListInput input)
        {
            var query = await base.CreateFilteredQueryAsync(input);
            return query
                .WhereIf(input.InfoId.HasValue, x => x.InfoId == input.InfoId)
                .WhereIf(input.LeftRight.HasValue, x => x.LeftRight == input.LeftRight)
                .WhereIf(!string.IsNullOrWhiteSpace(input.Name), x => x.Name.Contains(input.Name))
                .WhereIf(input.CarType.HasValue, x => x.CarType == input.CarType);
               
        }
        protected override async Task<TunnelPositioningCarDto> MapToGetOutputDtoAsync(TunnelPositioningCar entity)
        {
            // If no info exists for InfoId, ABP's GetAsync throws instead of returning null, so a
            // single get fails rather than leaving InfoName empty.
            var info = await _infoRepository.GetAsync(entity.InfoId, true);

            var dto = await base.MapToGetOutputDtoAsync(entity);
            dto.InfoName = info.Name;

            return dto;
        }

        protected override async Task<List<TunnelPositioningCarDto>> MapToGetListOutputDtosAsync(List<TunnelPositioningCar> entities)
        {
            // Loads every info record once and then searches it in memory for each DTO; a car
            // whose info is missing keeps InfoName unset.
            var infos = await _infoRepository.GetListAsync();
            var dtos = await base.MapToGetListOutputDtosAsync(entities);
            foreach (var dto in dtos)
            {
                var info = infos.FirstOrDefault(x => x.Id == dto.InfoId);
                if (info != null)
                { dto.InfoName = info.Name; }
            }
            return dtos;
        }


        public virtual async Task<ListResultDto<TunnelPositioningCarDto>> GetAllListAsync( Guid infoId)
        {
            // Requires the list policy but applies no paging, sorting or other filters.
            await CheckGetListPolicyAsync();

            var query = (await Repository.GetQueryableAsync()).Where(x => x.InfoId == infoId);

            var entities = await AsyncExecuter.ToListAsync(query);

          
            return new ListResultDto<TunnelPositioningCarDto>(
                await MapToGetListOutputDtosAsync(entities)
            );
        }

    }
}
