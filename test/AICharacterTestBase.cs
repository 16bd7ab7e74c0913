/*
 * Gives each test its own SQLite file, its own ABP application with in-memory configuration, and
 * its own service scope. The schema is created before the test runs, and DisposeAsync tears these
 * down in reverse order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using QuaviNia.XTime.AICharacter.EntityFrameworkCore;
using Volo.Abp;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Modularity;
using Xunit;

namespace QuaviNia.XTime.AICharacter.Tests;

/// <summary>
/// Chooses SQLite for the connection string that the context names, as the example host does.
/// </summary>
[DependsOn(typeof(AICharacterEntityFrameworkCoreModule))]
public class AICharacterTestModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpDbContextOptions>(options =>
            options.Configure(c => c.DbContextOptions.UseSqlite(c.ConnectionString)));
    }
}

/// <summary>
/// Starts the module on a new SQLite file and creates the schema from the context; each test
/// works in a scope of its own.
/// </summary>
public abstract class AICharacterTestBase : IAsyncLifetime
{
    /// <summary>
    /// The N format writes the Guid as 32 hex digits without hyphens, giving a unique temp file per
    /// test.
    /// </summary>
    protected string ConnectionString { get; } =
        $"Data Source={Path.Combine(Path.GetTempPath(), $"AICharacter-{Guid.NewGuid():N}.db")}";

    protected IAbpApplicationWithInternalServiceProvider Application { get; private set; }

    protected IServiceScope Scope { get; private set; }

    public async Task InitializeAsync()
    {
        // Replacing the configuration keeps appsettings out. GetConnectionString("AICharacter")
        // reads ConnectionStrings:AICharacter.
        Application = await AbpApplicationFactory.CreateAsync<AICharacterTestModule>(options =>
            options.Services.ReplaceConfiguration(new ConfigurationBuilder()
                .AddInMemoryCollection(new Dictionary<string, string>
                {
                    ["ConnectionStrings:AICharacter"] = ConnectionString,
                    ["Abp:Telemetry:IsEnabled"] = "false"
                })
                .Build()));
        await Application.InitializeAsync();
        Scope = Application.ServiceProvider.CreateScope();
        await GetRequiredService<AICharacterDbContext>().Database.EnsureCreatedAsync();
    }

    public async Task DisposeAsync()
    {
        // The scope goes first, so its contexts are disposed while the application's provider
        // still exists.
        Scope.Dispose();
        await Application.ShutdownAsync();
        Application.Dispose();
    }

    protected T GetRequiredService<T>()
    {
        return Scope.ServiceProvider.GetRequiredService<T>();
    }
}
