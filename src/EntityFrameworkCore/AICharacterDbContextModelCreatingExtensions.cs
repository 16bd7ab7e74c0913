/*
 * Maps the four AICharacter entities to tables that take a name prefix and schema from
 * AICharacterDbProperties, and applies ABP's conventions to each. AICharacterDbContext calls this
 * from OnModelCreating.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp;
using Volo.Abp.EntityFrameworkCore.Modeling;
namespace QuaviNia.XTime.AICharacter.EntityFrameworkCore;

public static class AICharacterDbContextModelCreatingExtensions
{
    public static void ConfigureAICharacter(
        this ModelBuilder builder)
    {
        // Throws ArgumentNullException at once when no builder is passed.
        Check.NotNull(builder, nameof(builder));

        builder.Entity<QuaviNia.XTime.AICharacter.Character.CharacterSettings>(b =>
        {
            b.ToTable(AICharacterDbProperties.DbTablePrefix + "CharacterSettings", AICharacterDbProperties.DbSchema);
            b.ConfigureByConvention();
        });

        builder.Entity<QuaviNia.XTime.AICharacter.Character.Characters>(b =>
        {
            b.ToTable(AICharacterDbProperties.DbTablePrefix + "Characters", AICharacterDbProperties.DbSchema);
            b.ConfigureByConvention();
        });

        builder.Entity<QuaviNia.XTime.AICharacter.Character.CharacterCategories>(b =>
        {
            b.ToTable(AICharacterDbProperties.DbTablePrefix + "CharacterCategories", AICharacterDbProperties.DbSchema);
            b.ConfigureByConvention();
            
            // Composite primary key: each CharacterId and CategoryId pair can appear only once.
            // This is why its repository is declared with no single key type.
            b.HasKey(e => new { e.CharacterId, e.CategoryId });
        });

        builder.Entity<QuaviNia.XTime.AICharacter.Character.Timbres>(b =>
        {
            b.ToTable(AICharacterDbProperties.DbTablePrefix + "Timbres", AICharacterDbProperties.DbSchema,
                table => table.HasComment("音色"));
            b.ConfigureByConvention();
        });

    }
}
