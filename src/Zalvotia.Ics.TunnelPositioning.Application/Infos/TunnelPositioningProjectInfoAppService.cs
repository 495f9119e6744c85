/*
 * Provides create, read, update, delete and list operations for tunnel project info records on top
 * of the ABP CRUD application service base. Separate permission names guard create, update and
 * delete. List queries are narrowed by whichever optional fields the input carries. Looking a
 * record up by id never yields null: if no row has that id, a default record with that id is
 * inserted and returned.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Zalvotia.Ics.TunnelPositioning.Infos.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.TunnelPositioning.Infos
{
    public class TunnelPositioningProjectInfoAppService : CrudAppService<
            TunnelPositioningProjectInfo,
            TunnelPositioningProjectInfoDto,
            Guid,
            TunnelPositioningProjectInfoGetListInput,
            CreateTunnelPositioningProjectInfoDto,
            UpdateTunnelPositioningProjectInfoDto>
        , ITunnelPositioningProjectInfoAppService
    {
        /// <summary>
        /// Same repository passed to the base class, kept here so the id lookup and the
        /// default-record insert can use it directly.
        /// </summary>
        private readonly ITunnelPositioningProjectInfoRepository _repository;

        /// <summary>
        /// 创建权限名称
        /// </summary>
        protected override string CreatePolicyName { get; set; } = "TunnelPositioning.TunnelPositioningProjectInfo.Create";
        /// <summary>
        /// 更改权限名称
        /// </summary>
        protected override string UpdatePolicyName { get; set; } = "TunnelPositioning.TunnelPositioningProjectInfo.Update";
        /// <summary>
        /// 删除权限名称
        /// </summary>
        protected override string DeletePolicyName { get; set; } = "TunnelPositioning.TunnelPositioningProjectInfo.Delete";

        /// <summary>
        /// 隧道基本信息
        /// </summary>
        /// <param name="repository"></param>
        public TunnelPositioningProjectInfoAppService(ITunnelPositioningProjectInfoRepository repository) : base(repository)
        {
            _repository = repository;
        }
        /// <summary>
        /// 创建过滤过滤器
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        protected override async Task<IQueryable<TunnelPositioningProjectInfo>> CreateFilteredQueryAsync(
            TunnelPositioningProjectInfoGetListInput input)
        {
            // Each WhereIf adds its condition only when the input field is set; InfoId must match
            // exactly, while the unit names match by substring, and blank or whitespace-only text
            // adds no filter.
            return (await base.CreateFilteredQueryAsync(input))
                .WhereIf(input.InfoId.HasValue, x => x.InfoId == input.InfoId)
                .WhereIf(!input.ConstructingUnit.IsNullOrWhiteSpace(), x => x.ConstructingUnit.Contains(input.ConstructingUnit))
                .WhereIf(!input.SurveyUnit.IsNullOrWhiteSpace(), x => x.SurveyUnit.Contains(input.SurveyUnit))
                .WhereIf(!input.DesignUnit.IsNullOrWhiteSpace(), x => x.DesignUnit.Contains(input.DesignUnit))
                .WhereIf(!input.SupervisionUnit.IsNullOrWhiteSpace(), x => x.SupervisionUnit.Contains(input.SupervisionUnit))
                .WhereIf(!input.BuidingUnit.IsNullOrWhiteSpace(), x => x.BuidingUnit.Contains(input.BuidingUnit));
        }
        /// <summary>
        /// 根据ID获取实体
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected override async Task<TunnelPositioningProjectInfo> GetEntityByIdAsync(Guid id)
        {
            // Matches on the entity key Id, not on InfoId.
            var entity = await _repository.FirstOrDefaultAsync(x => x.Id == id);
            // A missing row does not cause a not-found result here; the code creates a placeholder
            // instead.
            if (entity == null)
            {
                // Placeholder values are zero length and cost, today's date for both start and
                // end, and empty unit names, with InfoId set to the requested id.
                entity = ObjectMapper.Map<CreateTunnelPositioningProjectInfoDto, TunnelPositioningProjectInfo>(
                    new CreateTunnelPositioningProjectInfoDto
                    {
                        InfoId = id,
                        Length = 0,
                        Cost = 0f,
                        StartTime = DateTime.Today,
                        EndTime = DateTime.Today,
                        ConstructingUnit = "",
                        SurveyUnit = "",
                        DesignUnit = "",
                        SupervisionUnit = "",
                        BuidingUnit = ""
                    });
                // Gives the new entity the requested key, so a later lookup with the same id finds
                // this row rather than inserting another.
                entity.SetId(id);
                entity = await _repository.InsertAsync(entity);
            }
            // Either the stored row or the freshly inserted placeholder, so callers never receive
            // null.
            return entity;
        }
    }
}
