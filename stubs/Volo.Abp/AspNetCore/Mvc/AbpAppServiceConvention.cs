// Stand-in for ABP's conventional routes.
using System.ComponentModel;
using Microsoft.AspNetCore.Mvc.ActionConstraints;
using Microsoft.AspNetCore.Mvc.ApplicationModels;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Volo.Abp.Application.Services;

namespace Volo.Abp.AspNetCore.Mvc;

public class AbpAppServiceConvention : IApplicationModelConvention
{
    public void Apply(ApplicationModel application)
    {
        foreach (var controller in application.Controllers.Where(x => typeof(IApplicationService).IsAssignableFrom(x.ControllerType)))
        {
            controller.ControllerName = controller.ControllerType.Name.Replace("AppService", "");
            foreach (var action in controller.Actions)
            {
                var name = action.ActionName;
                var verb = name.StartsWith("Get") ? "GET" : name.StartsWith("Update") ? "PUT" : name.StartsWith("Delete") ? "DELETE" : "POST";
                // ABP kebab-cases names, drops verb prefixes and maps more verbs, such as PATCH.
                action.Selectors[0].AttributeRouteModel = new AttributeRouteModel { Template = $"api/app/{controller.ControllerName}/{name}" };
                action.Selectors[0].ActionConstraints.Add(new HttpMethodActionConstraint([verb]));
                foreach (var parameter in action.Parameters)
                {
                    var simple = TypeDescriptor.GetConverter(parameter.ParameterType).CanConvertFrom(typeof(string));
                    parameter.BindingInfo = new BindingInfo { BindingSource = simple || verb is "GET" or "DELETE" ? BindingSource.Query : BindingSource.Body };
                }
            }
        }
    }
}
