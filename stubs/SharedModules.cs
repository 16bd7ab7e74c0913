// Stand-ins for the identity, site and module EF Core models, which live outside this repository
// (Volo.Abp.Identity.EntityFrameworkCore is not served here): they map nothing into the context.
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Modularity;

namespace Volo.Abp.Identity.EntityFrameworkCore
{
    public static class IdentityDbContextModelBuilderExtensions
    {
        public static void ConfigureIdentity(this ModelBuilder builder)
        {
        }
    }
}

namespace QuaviNia.XTime.Site.EntityFrameworkCore
{
    public class SiteEntityFrameworkCoreModule : AbpModule
    {
    }

    public static class SiteDbContextModelCreatingExtensions
    {
        public static void ConfigureSite(this ModelBuilder builder)
        {
        }
    }
}

namespace QuaviNia.XTime.Module.EntityFrameworkCore
{
    public static class ModuleDbContextModelCreatingExtensions
    {
        public static void ConfigureModule(this ModelBuilder builder)
        {
        }
    }
}
