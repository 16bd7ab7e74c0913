/*
 * Contract for the AICharacter context that the repositories depend on, listing the four entity
 * sets that AICharacterDbContext implements.
 */
using Microsoft.EntityFrameworkCore;
using QuaviNia.XTime.AICharacter.Character;
using Volo.Abp.Data;
using Volo.Abp.EntityFrameworkCore;

namespace QuaviNia.XTime.AICharacter.EntityFrameworkCore;

/// <summary>
/// Uses the same connection string name as the context class.
/// </summary>
[ConnectionStringName("AICharacter")]
public interface IAICharacterDbContext : IEfCoreDbContext
{
    DbSet<CharacterSettings> CharacterSettings { get; set; }
    DbSet<Characters> Characters { get; set; }
    DbSet<CharacterCategories> CharacterCategories { get; set; }
    DbSet<Timbres> Timbres { get; set; }

}
