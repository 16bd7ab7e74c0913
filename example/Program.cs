/*
 * Starts the module on the SQLite file in appsettings.json, creates the tables if needed, saves
 * rows through the context, then reads each entity back through its repository and prints one line
 * per row. ExampleModule supplies the database provider, and the repositories reach the database
 * through IDbContextProvider.
 */
using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using QuaviNia.XTime.AICharacter.Character;
using QuaviNia.XTime.AICharacter.EntityFrameworkCore;
using Volo.Abp;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Modularity;

// The shortest host: starts the module on the SQLite file in appsettings.json, saves a few rows
// through the context and prints what each repository returns.
using var application = await AbpApplicationFactory.CreateAsync<ExampleModule>(options =>
    options.Configuration.BasePath = AppContext.BaseDirectory);
await application.InitializeAsync();
using var scope = application.ServiceProvider.CreateScope();

var context = scope.ServiceProvider.GetRequiredService<AICharacterDbContext>();
// Creates the tables from the model only when the database has none, so a changed model is not
// applied to an existing file.
await context.Database.EnsureCreatedAsync();
var characterId = Guid.NewGuid();
context.Characters.AddRange(new Characters { Id = characterId }, new Characters { Id = Guid.NewGuid() });
context.CharacterSettings.Add(new CharacterSettings { Id = Guid.NewGuid() });
context.Timbres.Add(new Timbres { Id = Guid.NewGuid() });
// Both links share characterId, so the CategoryId values keep the composite keys apart. Every run
// adds new Guids, so a kept file prints more rows each time.
context.CharacterCategories.AddRange(
    new CharacterCategories { CharacterId = characterId, CategoryId = Guid.NewGuid() },
    new CharacterCategories { CharacterId = characterId, CategoryId = Guid.NewGuid() });
await context.SaveChangesAsync();

await PrintAsync(scope.ServiceProvider.GetRequiredService<ICharactersRepository>(), e => e.Id);
await PrintAsync(scope.ServiceProvider.GetRequiredService<ICharacterSettingsRepository>(), e => e.Id);
await PrintAsync(scope.ServiceProvider.GetRequiredService<ITimbresRepository>(), e => e.Id);
// CharacterCategories has no Id, so the key pair is printed as a tuple.
await PrintAsync(scope.ServiceProvider.GetRequiredService<ICharacterCategoriesRepository>(), e => (e.CharacterId, e.CategoryId));
await application.ShutdownAsync();

// Iterating the queryable runs the query and prints lines such as "Timbres: <guid>".
static async Task PrintAsync<TEntity, TValue>(IRepository<TEntity> repository, Func<TEntity, TValue> describe)
    where TEntity : class
{
    foreach (var entity in await repository.WithDetailsAsync())
    {
        Console.WriteLine($"{typeof(TEntity).Name}: {describe(entity)}");
    }
}

[DependsOn(typeof(AICharacterEntityFrameworkCoreModule))]
public class ExampleModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // Without this provider choice the context options name no database and the context cannot
        // be used.
        Configure<AbpDbContextOptions>(options =>
            options.Configure(c => c.DbContextOptions.UseSqlite(c.ConnectionString)));
    }
}
