/*
 * Checks the module against a new SQLite file for each test. The tests cover the context's
 * registration and connection string, and the binding of each repository to both its own interface
 * and the generic IRepository. They check that the schema holds exactly four prefixed tables, that
 * repositories return what the context saved, and that the composite key refuses a repeated link.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using QuaviNia.XTime.AICharacter.Character;
using QuaviNia.XTime.AICharacter.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories;
using Xunit;

namespace QuaviNia.XTime.AICharacter.Tests;

public class AICharacterEntityFrameworkCoreModuleTests : AICharacterTestBase
{
    [Fact]
    public void Module_Registers_Context_And_Repositories()
    {
        var context = GetRequiredService<IAICharacterDbContext>();
        Assert.IsType<AICharacterDbContext>(context);
        // The context must read the connection string that the test base stores under
        // ConnectionStrings:AICharacter, so the name the context asks for has to match that key.
        Assert.Equal(ConnectionString, ((DbContext)context).Database.GetConnectionString());

        Assert.IsType<CharactersRepository>(GetRequiredService<ICharactersRepository>());
        // AddRepository also binds the generic interfaces to the concrete class.
        // CharacterCategories has only the unkeyed form.
        Assert.IsType<CharactersRepository>(GetRequiredService<IRepository<Characters, Guid>>());
        Assert.IsType<CharacterSettingsRepository>(GetRequiredService<ICharacterSettingsRepository>());
        Assert.IsType<CharacterSettingsRepository>(GetRequiredService<IRepository<CharacterSettings, Guid>>());
        Assert.IsType<TimbresRepository>(GetRequiredService<ITimbresRepository>());
        Assert.IsType<TimbresRepository>(GetRequiredService<IRepository<Timbres, Guid>>());
        Assert.IsType<CharacterCategoriesRepository>(GetRequiredService<ICharacterCategoriesRepository>());
        Assert.IsType<CharacterCategoriesRepository>(GetRequiredService<IRepository<CharacterCategories>>());
    }

    [Fact]
    public void Schema_Has_Prefixed_Tables_With_Key_And_Comment()
    {
        // sqlite_master holds one row per table with its CREATE text. SqlQueryRaw<string> reads
        // the column aliased Value.
        var tables = GetRequiredService<AICharacterDbContext>().Database
            .SqlQueryRaw<string>("SELECT sql AS Value FROM sqlite_master WHERE type = 'table'")
            .ToList();

        // The expected count is four, so an extra mapped entity makes this fail.
        Assert.Equal(4, tables.Count);
        Assert.Single(tables, sql => sql.StartsWith("CREATE TABLE \"AICharacterCharacterSettings\""));
        Assert.Single(tables, sql => sql.StartsWith("CREATE TABLE \"AICharacterCharacters\""));
        // The link table's key must be the pair of ids, not a single column.
        Assert.Single(tables, sql => sql.StartsWith("CREATE TABLE \"AICharacterCharacterCategories\"")
            && sql.Contains("PRIMARY KEY (\"CharacterId\", \"CategoryId\")"));
        // The Timbres CREATE text must carry the table's comment.
        Assert.Single(tables, sql => sql.StartsWith("CREATE TABLE \"AICharacterTimbres\"") && sql.Contains("-- 音色"));
    }

    [Fact]
    public async Task Repositories_Return_What_The_Context_Saved()
    {
        var context = GetRequiredService<AICharacterDbContext>();
        context.Characters.AddRange(new Characters { Id = Guid.NewGuid() }, new Characters { Id = Guid.NewGuid() });
        context.CharacterSettings.AddRange(new CharacterSettings { Id = Guid.NewGuid() }, new CharacterSettings { Id = Guid.NewGuid() });
        context.Timbres.AddRange(new Timbres { Id = Guid.NewGuid() }, new Timbres { Id = Guid.NewGuid() });
        context.CharacterCategories.AddRange(
            new CharacterCategories { CharacterId = Guid.NewGuid(), CategoryId = Guid.NewGuid() },
            new CharacterCategories { CharacterId = Guid.NewGuid(), CategoryId = Guid.NewGuid() });
        await context.SaveChangesAsync();

        // Each test starts with empty tables, so Local holds every saved row. strict also fails if
        // the repository returns rows that the context never saved.
        Assert.Equivalent(context.Characters.Local, await GetRequiredService<ICharactersRepository>().WithDetailsAsync(), strict: true);
        Assert.Equivalent(context.CharacterSettings.Local, await GetRequiredService<ICharacterSettingsRepository>().WithDetailsAsync(), strict: true);
        Assert.Equivalent(context.Timbres.Local, await GetRequiredService<ITimbresRepository>().WithDetailsAsync(), strict: true);
        Assert.Equivalent(context.CharacterCategories.Local, await GetRequiredService<ICharacterCategoriesRepository>().WithDetailsAsync(), strict: true);
    }

    [Fact]
    public async Task Character_Categories_Keep_Several_Categories_And_Refuse_A_Repeated_Pair()
    {
        var characterId = Guid.NewGuid();
        var categoryId = Guid.NewGuid();
        var context = GetRequiredService<AICharacterDbContext>();
        context.CharacterCategories.AddRange(
            new CharacterCategories { CharacterId = characterId, CategoryId = categoryId },
            new CharacterCategories { CharacterId = characterId, CategoryId = Guid.NewGuid() });
        await context.SaveChangesAsync();

        // Two categories for one character are both kept, because their pairs differ.
        Assert.Equal(2, (await GetRequiredService<ICharacterCategoriesRepository>().WithDetailsAsync())
            .Count(e => e.CharacterId == characterId));

        // Because the context is transient, this is a second instance whose change tracker is
        // empty. The duplicate therefore reaches SQLite and the primary key rejects it as a
        // DbUpdateException. The first instance would refuse the Add itself before saving.
        var other = GetRequiredService<AICharacterDbContext>();
        other.CharacterCategories.Add(new CharacterCategories { CharacterId = characterId, CategoryId = categoryId });
        await Assert.ThrowsAsync<DbUpdateException>(() => other.SaveChangesAsync());
    }
}
