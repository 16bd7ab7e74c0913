/*
 * Defines the EF Core context for the AICharacter tables. It exposes one DbSet per entity and
 * builds a model that also pulls in the site, module and identity mappings.
 */
using Microsoft.EntityFrameworkCore;
using QuaviNia.XTime.AICharacter.Character;
using QuaviNia.XTime.Site.EntityFrameworkCore;
using QuaviNia.XTime.Module.EntityFrameworkCore;
using Volo.Abp.Data;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Identity.EntityFrameworkCore;
namespace QuaviNia.XTime.AICharacter.EntityFrameworkCore;

/// <summary>
/// Selects the connection string named AICharacter; the interface carries the same name.
/// </summary>
[ConnectionStringName("AICharacter")]
public class AICharacterDbContext : AbpDbContext<AICharacterDbContext>, IAICharacterDbContext
{
    
    public DbSet<CharacterSettings> CharacterSettings { get; set; }
    public DbSet<Characters> Characters { get; set; }
    public DbSet<CharacterCategories> CharacterCategories { get; set; }
    public DbSet<Timbres> Timbres { get; set; }
    public AICharacterDbContext(DbContextOptions<AICharacterDbContext> options)
        : base(options)
    {
        
    }
    
    protected override void OnModelCreating(ModelBuilder builder)
    {
        // Base configuration runs first so that ABP's own model setup is in place before the
        // mappings below are added.
        base.OnModelCreating(builder);
           
        builder.ConfigureAICharacter();
        builder.ConfigureSite();
        builder.ConfigureModule();
        builder.ConfigureIdentity();
        
    }
}
