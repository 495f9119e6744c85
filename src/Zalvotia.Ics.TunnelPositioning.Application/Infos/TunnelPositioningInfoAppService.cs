/*
 * Exposes tunnel positioning info records as an ABP CRUD application service, with a name filter
 * on paged lists and permission policies on create, update and delete. Reading a single record
 * enriches the mapped DTO with the device codes of its left and right UWB clients and with
 * distance fields from the matching distance record. Extra endpoints take an info id to fetch its
 * project info and distance record. Others list the employee-bound nodes of the info's two clients
 * and return UWB position records within a time window, oldest first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Zalvotia.Ics.OrganizationUnit.Employees;
using Zalvotia.Ics.TunnelPositioning.Infos.Dtos;
using Zalvotia.Ics.Uwb.Clients;
using Zalvotia.Ics.Uwb.Clients.Dtos;
using Zalvotia.Ics.Uwb.Records;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.TunnelPositioning.Infos
{
    public class TunnelPositioningInfoAppService : CrudAppService<TunnelPositioningInfo, TunnelPositioningInfoDto, Guid, TunnelPositioningInfoGetListInput, CreateUpdateTunnelPositioningInfoDto, CreateUpdateTunnelPositioningInfoDto>, ITunnelPositioningInfoAppService
    {
        private readonly ITunnelPositioningInfoRepository _repository;
        private readonly ITunnelPositioningProjectInfoRepository _projectInfoRepository;
        private readonly ITunnelPositioningDistanceRepository _distanceRepository;
        private readonly IUwbClientRepository _uwbClientRepository;
        private readonly IUwbClientNodeRepository _uwbClientNodeRepository;
        private readonly IEmployeeRepository _employeeRepository;

        /// <summary>
        /// Only these three operations are given policy names here; get and list calls are not.
        /// </summary>
        protected override string CreatePolicyName { get; set; } = "TunnelPositioning.TunnelPositioningInfo.Create";
        protected override string UpdatePolicyName { get; set; } = "TunnelPositioning.TunnelPositioningInfo.Update";
        protected override string DeletePolicyName { get; set; } = "TunnelPositioning.TunnelPositioningInfo.Delete";

        public TunnelPositioningInfoAppService(
            ITunnelPositioningInfoRepository repository,
            ITunnelPositioningProjectInfoRepository projectInfoRepository,
            ITunnelPositioningDistanceRepository distanceRepository,
            IUwbClientRepository uwbClientRepository,
            IUwbClientNodeRepository uwbClientNodeRepository,
            IEmployeeRepository employeeRepository
        ) : base(repository)
        {
            _repository = repository;

            _projectInfoRepository = projectInfoRepository;
            _distanceRepository = distanceRepository;

            _uwbClientRepository = uwbClientRepository;
            _uwbClientNodeRepository = uwbClientNodeRepository;

            _employeeRepository = employeeRepository;
        }

        /// <summary>
        /// Returns every info record, unpaged and unfiltered, through the list mapper, so the
        /// results carry no device codes or distance values.
        /// </summary>
        public async Task<ListResultDto<TunnelPositioningInfoDto>> GetAllListAsync()
        {
            var entities = await _repository.GetListAsync();
            return new ListResultDto<TunnelPositioningInfoDto>(
                await MapToGetListOutputDtosAsync(entities)
            );
        }

        protected override async Task<IQueryable<TunnelPositioningInfo>> CreateFilteredQueryAsync(TunnelPositioningInfoGetListInput input)
        {
            // The name filter is applied only when Name is not blank, and matches by substring;
            // for example, "A2" matches "Tunnel A2 East".
            return (await base.CreateFilteredQueryAsync(input))
                .WhereIf(!input.Name.IsNullOrWhiteSpace(), x => x.Name.Contains(input.Name));
        }

        /// <summary>
        /// List mapping does no per-item lookups, which keeps paged lists to a single query, unlike
        /// the single-item mapping below.
        /// </summary>
        protected override Task<List<TunnelPositioningInfoDto>> MapToGetListOutputDtosAsync(List<TunnelPositioningInfo> entities)
        {
            return Task.FromResult(
                ObjectMapper.Map<List<TunnelPositioningInfo>, List<TunnelPositioningInfoDto>>(entities)
            );
        }

        protected override async Task<TunnelPositioningInfoDto> MapToGetOutputDtoAsync(TunnelPositioningInfo entity)
        {
            var dto = ObjectMapper.Map<TunnelPositioningInfo, TunnelPositioningInfoDto>(entity);

            // Device numbers start as empty strings, so an info with no client id on one side
            // returns "" rather than a null for that side.
            dto.LeftDeviceNo = "";
            dto.RightDeviceNo = "";

            if (dto.LeftUwbClientId != null)
            {
                // Left and right sides are looked up separately, so each costs its own repository
                // call when its client id is set.
                var leftClient = await _uwbClientRepository.GetAsync(dto.LeftUwbClientId.Value);
                if (leftClient != null)
                {
                    dto.LeftDeviceNo = leftClient.Code;
                }
            }

            if (dto.RightUwbClientId != null)
            {
                var rightClient = await _uwbClientRepository.GetAsync(dto.RightUwbClientId.Value);
                if (rightClient != null)
                {
                    dto.RightDeviceNo = rightClient.Code;
                }
            }

            // Takes the first distance record whose InfoId matches, with no ordering. If none
            // exists, the distance fields and IsReverse keep whatever the mapper produced.
            var distance = await _distanceRepository.FirstOrDefaultAsync(x => x.InfoId == dto.Id);
            if (distance != null)
            {
                dto.LeftDistanceZZM_EC = distance.LeftDistanceZZM_EC;
                dto.RightDistanceZZM_EC = distance.RightDistanceZZM_EC;
                dto.IsReverse = distance.IsReverse;
            }

            return dto;
        }

        /// <summary>
        /// Simply delegates to the base implementation, which applies CreatePolicyName.
        /// </summary>
        public override async Task<TunnelPositioningInfoDto> CreateAsync(CreateUpdateTunnelPositioningInfoDto input)
        {
            return await base.CreateAsync(input);
        }

        /// <summary>
        /// Simply delegates to the base implementation, which applies UpdatePolicyName.
        /// </summary>
        public override async Task<TunnelPositioningInfoDto> UpdateAsync(Guid id, CreateUpdateTunnelPositioningInfoDto input)
        {
            return await base.UpdateAsync(id, input);
        }

        /// <summary>
        /// The id is the info id, not the project info id. ABP's predicate GetAsync throws when no
        /// project info matches.
        /// </summary>
        public virtual async Task<TunnelPositioningProjectInfoDto> GetProjectInfoAsync(Guid id)
        {
            var entity = await _projectInfoRepository.GetAsync(x => x.InfoId == id);
            return ObjectMapper.Map<TunnelPositioningProjectInfo, TunnelPositioningProjectInfoDto>(entity);
        }

        /// <summary>
        /// Looks up the distance record by its info id, like GetProjectInfoAsync. Unlike the
        /// single-item mapping above, a missing record here makes ABP's GetAsync throw.
        /// </summary>
        public virtual async Task<TunnelPositioningDistanceDto> GetDistanceAsync(Guid id)
        {
            var entity = await _distanceRepository.GetAsync(x => x.InfoId == id);
            return ObjectMapper.Map<TunnelPositioningDistance, TunnelPositioningDistanceDto>(entity);
        }

        public virtual async Task<ListResultDto<UwbClientNodeDto>> GetAllNodeListAsync(Guid id)
        {
            var info = await _repository.GetAsync(id);
            // Collects nodes belonging to either the left or the right client of the info.
            var nodes = await _uwbClientNodeRepository.GetListAsync(x => x.ClientId == info.LeftUwbClientId || x.ClientId == info.RightUwbClientId);
            // All employees are loaded once and matched in memory, which avoids one query per
            // node.
            var employees = await _employeeRepository.GetListAsync();
            var items = nodes.Select(node =>
            {
                var dto = ObjectMapper.Map<UwbClientNode, UwbClientNodeDto>(node);
                if (dto.EmployeeId != null)
                {
                    var employee = employees.FirstOrDefault(x => x.Id == dto.EmployeeId);
                    if (employee != null)
                    {
                        dto.EmployeeName = employee.Name;
                    }
                }
                return dto;
            }).Where(x => !String.IsNullOrEmpty(x.EmployeeName)).OrderBy(x => x.EmployeeName).ToList();
            return new ListResultDto<UwbClientNodeDto>(items);
        }

        public async Task<ListResultDto<TunnelPositioningInfoGetUwbRecordListDto>> GetUwbRecordListAsync(TunnelPositioningInfoGetUwbRecordListRequestDto input)
        {
            // The record repository is resolved on demand rather than injected through the
            // constructor.
            var repository = LazyServiceProvider.LazyGetRequiredService<IUwbRecordRepository>();
            // The window is half-open, so a record at exactly EndTime is excluded, and
            // back-to-back windows never return the same record twice. Only X, Y and RecordTime
            // are projected.
            var items = (await repository.GetQueryableAsync())
                        .Where(_ => _.RecordTime >= input.StartTime && _.RecordTime < input.EndTime)
                        .WhereIf(input.ClientId != null, _ => _.ClientId == input.ClientId)
                        .WhereIf(input.EmployeeId != null, _ => _.EmployeeId == input.EmployeeId)
                        .OrderBy(x => x.RecordTime)
                        .Select(_ => new TunnelPositioningInfoGetUwbRecordListDto()
                        {
                            X = _.X,
                            Y = _.Y,
                            RecordTime = _.RecordTime
                        });

            // AsyncExecuter runs the composed query asynchronously against the repository's
            // provider.
            return new ListResultDto<TunnelPositioningInfoGetUwbRecordListDto>(
                await repository.AsyncExecuter.ToListAsync(items)
            );
        }
    }
}
