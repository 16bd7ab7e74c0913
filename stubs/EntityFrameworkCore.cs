// Stand-in for Volo.Abp.EntityFrameworkCore, which NuGet here does not serve: only the members that
// src/ calls, and the options through which a host picks its database provider. EF Core does the work.
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.Data;
using Volo.Abp.DependencyInjection;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Modularity;

namespace Volo.Abp.EntityFrameworkCore
{
    public interface IEfCoreDbContext
    {
        DbSet<TEntity> Set<TEntity>()
            where TEntity : class;
    }

    /// <summary>
    /// As a transient dependency, a concrete context is registered as itself and as its I-interface.
    /// </summary>
    public abstract class AbpDbContext<TDbContext> : DbContext, IEfCoreDbContext, ITransientDependency
        where TDbContext : DbContext
    {
        protected AbpDbContext(DbContextOptions<TDbContext> options)
            : base(options)
        {
        }
    }

    public interface IDbContextProvider<TDbContext>
    {
        Task<TDbContext> GetDbContextAsync();
    }

    public class DbContextProvider<TDbContext> : IDbContextProvider<TDbContext>
    {
        private readonly IServiceProvider _serviceProvider;

        public DbContextProvider(IServiceProvider serviceProvider)
        {
            _serviceProvider = serviceProvider;
        }

        public Task<TDbContext> GetDbContextAsync()
        {
            return Task.FromResult(_serviceProvider.GetRequiredService<TDbContext>());
        }
    }

    /// <summary>
    /// The host chooses the database provider here, from the connection string that the context names.
    /// </summary>
    public class AbpDbContextOptions
    {
        public Action<AbpDbContextConfigurationContext> ConfigureAction { get; private set; }

        public void Configure(Action<AbpDbContextConfigurationContext> action)
        {
            ConfigureAction = action;
        }
    }

    public class AbpDbContextConfigurationContext
    {
        public string ConnectionString { get; }
        public DbContextOptionsBuilder DbContextOptions { get; }

        public AbpDbContextConfigurationContext(string connectionString, DbContextOptionsBuilder dbContextOptions)
        {
            ConnectionString = connectionString;
            DbContextOptions = dbContextOptions;
        }
    }

    public class AbpDbContextRegistrationOptions
    {
        private readonly IServiceCollection _services;

        public AbpDbContextRegistrationOptions(IServiceCollection services)
        {
            _services = services;
        }

        /// <summary>
        /// Binds IRepository&lt;TEntity&gt; and, for a keyed repository, IRepository&lt;TEntity, TKey&gt; to TRepository.
        /// </summary>
        public void AddRepository<TEntity, TRepository>()
        {
            foreach (var serviceType in typeof(TRepository).GetInterfaces().Where(i => i.IsGenericType
                && (i.GetGenericTypeDefinition() == typeof(IRepository<>) || i.GetGenericTypeDefinition() == typeof(IRepository<,>))
                && i.GenericTypeArguments[0] == typeof(TEntity)))
            {
                _services.AddTransient(serviceType, typeof(TRepository));
            }
        }
    }

    public class AbpEntityFrameworkCoreModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddTransient(typeof(IDbContextProvider<>), typeof(DbContextProvider<>));
        }
    }
}

namespace Volo.Abp.EntityFrameworkCore.Modeling
{
    public static class AbpEntityTypeBuilderExtensions
    {
        /// <summary>
        /// Does nothing: the entities here carry no framework base-class properties to map.
        /// </summary>
        public static void ConfigureByConvention(this EntityTypeBuilder b)
        {
        }
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpEfCoreServiceCollectionExtensions
    {
        /// <summary>
        /// Registers the context's options: the connection string named by the context's
        /// [ConnectionStringName], with the provider that the host set in AbpDbContextOptions.
        /// </summary>
        public static IServiceCollection AddAbpDbContext<TDbContext>(
            this IServiceCollection services,
            Action<AbpDbContextRegistrationOptions> optionsBuilder)
            where TDbContext : DbContext
        {
            optionsBuilder(new AbpDbContextRegistrationOptions(services));
            services.AddSingleton(serviceProvider =>
            {
                var connectionStringName = typeof(TDbContext).GetCustomAttribute<ConnectionStringNameAttribute>().Name;
                var builder = new DbContextOptionsBuilder<TDbContext>();
                serviceProvider.GetRequiredService<IOptions<AbpDbContextOptions>>().Value.ConfigureAction?.Invoke(
                    new AbpDbContextConfigurationContext(
                        serviceProvider.GetRequiredService<IConfiguration>().GetConnectionString(connectionStringName),
                        builder));
                return builder.Options;
            });
            return services;
        }
    }
}
