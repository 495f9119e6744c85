/*
 * Application service that provides create, read, update, delete and list operations for members
 * that belong to an info record, building on ABP's CrudAppService. List queries can narrow results
 * by owning info, member type and a text filter. Every returned DTO gets InfoName copied from the
 * related info entity. GetAllListAsync returns one info's members without paging and reuses the
 * same list mapping.
 */
using Zalvotia.Ics.TunnelPositioning.Infos.Dtos;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.ObjectMapping;

namespace Zalvotia.Ics.TunnelPositioning.Infos
{
    public class TunnelPositioningMenberAppService : CrudAppService<TunnelPositioningMenber,
                                                      TunnelPositioningMenberDto, 
                                                      Guid,
                                                      TunnelPositioningMenberGetListInput,
                                                      CreateTunnelPositioningMenberDto,
                                                      UpdateTunnelPositioningMenberDto>,
       ITunnelPositioningMenberAppService

    {
        private readonly ITunnelPositioningMenberRepository _repository;
        private readonly ITunnelPositioningInfoRepository _infoRepository;
        /// <summary>
        /// The base CrudAppService checks these permission names before creating, updating or
        /// deleting; no policy is set here for get or list.
        /// </summary>
        protected override string? CreatePolicyName { get; set; } = "TunnelPositioning.TunnelPositioningMenber.Create";
        protected override string? UpdatePolicyName { get; set; } = "TunnelPositioning.TunnelPositioningMenber.Update";
        protected override string? DeletePolicyName { get; set; } = "TunnelPositioning.TunnelPositioningMenber.Delete";


        public TunnelPositioningMenberAppService(ITunnelPositioningMenberRepository repository, ITunnelPositioningInfoRepository infoRepository) :
            base(repository)
        {
            _repository = repository;
            _infoRepository= infoRepository;
        }
        protected async override Task<IQueryable<TunnelPositioningMenber>> CreateFilteredQueryAsync(TunnelPositioningMenberGetListInput input)
        {
            var queryable = await base.CreateFilteredQueryAsync(input);
            // WhereIf adds each condition only when its input is present, so empty input returns
            // everything; the text filter matches a substring of either Name or Code.
            queryable = queryable
               .WhereIf(input.InfoId.HasValue,
                   x =>  x.InfoId == input.InfoId)
               .WhereIf(input.MenberType.HasValue,
                   x => x.MenberType == input.MenberType)
               .WhereIf(!input.Filter.IsNullOrWhiteSpace(),
                   x =>  x.Name.Contains(input.Filter)
                   || x.Code.Contains(input.Filter)
                   );
            
            return queryable;
        }
        protected async override Task<List<TunnelPositioningMenberDto>> MapToGetListOutputDtosAsync(List<TunnelPositioningMenber> entities)
        {
            // Loads every info record once and matches them in memory, avoiding one query per DTO;
            // the cost grows with the size of the info table.
            var infos = await _infoRepository.GetListAsync();

            var dtos = await base.MapToGetListOutputDtosAsync(entities);


            foreach (var dto in dtos)
            {
                var info = infos.FirstOrDefault(x => x.Id == dto.InfoId);
                // A member whose InfoId matches no loaded info keeps InfoName unset.
                if (info != default)
                {
                    dto.InfoName = info.Name;
                }
            }


            return dtos;
        }
        protected async override Task<TunnelPositioningMenberDto> MapToGetOutputDtoAsync(TunnelPositioningMenber entity)
        {
            var dto= await base.MapToGetOutputDtoAsync(entity);

            // Looks up the owning info by the entity's InfoId to fill InfoName on the single-item
            // DTO.
            var info = await _infoRepository.GetAsync(entity.InfoId);

            if(info != null)
            {
                dto.InfoName= info.Name;
            }

            return dto;
        }

        public virtual async Task<ListResultDto<TunnelPositioningMenberDto>> GetAllListAsync(Guid infoId)
        {

            // Fetches all members of the given info with no paging, sorting or other filters; an
            // unmatched infoId yields an empty list.
            var list = await _repository.GetListAsync(_=>_.InfoId == infoId);


            return new ListResultDto<TunnelPositioningMenberDto>(
                 await MapToGetListOutputDtosAsync(list)
                );
        }
    }
}
