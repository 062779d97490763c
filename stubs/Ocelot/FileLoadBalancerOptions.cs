// Stand-in for the Ocelot package's type of the same name, which the NuGet registry here does not serve.
// ApiAdvancedConfigModel.LoadBalancerOptions only names the type; no code calls a member of it.
namespace Ocelot.Configuration.File
{
    public class FileLoadBalancerOptions
    {
    }
}
