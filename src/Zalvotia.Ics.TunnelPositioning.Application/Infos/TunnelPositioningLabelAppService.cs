/*
 * Serves create, read, update, delete and list operations for labels that belong to an info record
 * and may point to an employee, building on the framework's CRUD base. List queries are narrowed
 * by optional input fields and sorted by code. Each list result is then filled in with the info's
 * name and the employee's details, matched in memory.
 */
using Zalvotia.Ics.OrganizationUnit.Employees;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.TunnelPositioning.Infos.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public class TunnelPositioningLabelAppService : CrudAppService<TunnelPositioningLabel, TunnelPositioningLabelDto, Guid, TunnelPositioningLabelGetListInput, CreateTunnelPositioningLabelDto, UpdateTunnelPositioningLabelDto>,
		ITunnelPositioningLabelAppService
{

		private readonly ITunnelPositioningLabelRepository _repository;
		private readonly ITunnelPositioningInfoRepository _infoRepository;
		private readonly IEmployeeAppService _employeeAppService;

		/// <summary>
		/// The base class checks these permission names before create, update and delete.
		/// </summary>
		protected override string CreatePolicyName { get; set; } = "TunnelPositioning.TunnelPositioningLabel.Create";
		protected override string UpdatePolicyName { get; set; } = "TunnelPositioning.TunnelPositioningLabel.Update";
		protected override string DeletePolicyName { get; set; } = "TunnelPositioning.TunnelPositioningLabel.Delete";

		public TunnelPositioningLabelAppService(ITunnelPositioningLabelRepository repository, ITunnelPositioningInfoRepository infoRepository, IEmployeeAppService employeeAppService) : base(repository)
		{
				_repository = repository;
				_infoRepository = infoRepository;
				_employeeAppService = employeeAppService;
		}

		protected override IQueryable<TunnelPositioningLabel> ApplyDefaultSorting(IQueryable<TunnelPositioningLabel> query)
		{
				// A later OrderBy replaces the base ordering, so labels come back sorted by Code.
				return base.ApplyDefaultSorting(query).OrderBy(x => x.Code);
		}

		protected override async Task<IQueryable<TunnelPositioningLabel>> CreateFilteredQueryAsync(TunnelPositioningLabelGetListInput input)
		{
				var queryable = await base.CreateFilteredQueryAsync(input);
				// Each filter applies only when its input is set. Code and Name match as
				// substrings, so Code "A1" also matches "XA12".
				return queryable
					.WhereIf(input.InfoId.HasValue, x => x.InfoId == input.InfoId)
					.WhereIf(!input.Code.IsNullOrWhiteSpace(), x => x.Code.Contains(input.Code))
					.WhereIf(!input.Name.IsNullOrWhiteSpace(), x => x.Name.Contains(input.Name))
					.WhereIf(input.EmployeeId.HasValue, x => x.EmployeeId == input.EmployeeId);

		}

		public async Task<ListResultDto<TunnelPositioningLabelDto>> GetAllListAsync(Guid infoId)
		{
				// Returns every label of the info without paging. An unknown infoId yields an
				// empty list.
				var entities = await _repository.GetListAsync(x => x.InfoId == infoId);
				return new ListResultDto<TunnelPositioningLabelDto>(await MapToGetListOutputDtosAsync(entities));
		}

		protected override async Task<List<TunnelPositioningLabelDto>> MapToGetListOutputDtosAsync(List<TunnelPositioningLabel> entities)
		{
				var dtos = await base.MapToGetListOutputDtosAsync(entities);
				// Loads all infos and all employees once per call, then matches them per DTO, so
				// cost grows with table size rather than page size.
				var infos = await _infoRepository.GetListAsync();
				var employees = await _employeeAppService.GetAllListAsync();
				foreach (var dto in dtos)
				{
						var info = infos.FirstOrDefault(x => x.Id == dto.InfoId);
						// If no info matches, InfoName keeps its mapped value.
						if (info != null)
						{
								dto.InfoName = info.Name;
						}
						// Becomes null when no employee has this EmployeeId.
						dto.EmployeeInfo = employees.Items.FirstOrDefault(x => x.Id == dto.EmployeeId);
				}

				return dtos;
		}

}
