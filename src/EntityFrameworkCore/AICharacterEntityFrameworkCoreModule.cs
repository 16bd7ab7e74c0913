/*
 * Registers AICharacterDbContext with ABP's dependency injection and binds each of the four
 * entities to its custom repository. The domain, EF Core and site EF Core modules are declared as
 * dependencies so they are configured first.
 */
using Microsoft.Extensions.DependencyInjection;
using QuaviNia.XTime.AICharacter.Character;
using QuaviNia.XTime.Site.EntityFrameworkCore;
using Volo.Abp;
using Volo.Abp.Data;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore.Modeling;
using Volo.Abp.Modularity;

namespace QuaviNia.XTime.AICharacter.EntityFrameworkCore;

[DependsOn(
    typeof(AICharacterDomainModule),
    typeof(AbpEntityFrameworkCoreModule),
    typeof(SiteEntityFrameworkCoreModule)
)]
public class AICharacterEntityFrameworkCoreModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {

        // AddRepository registers the custom repository for that entity in place of the default
        // generic one. As a result, injected repositories run the overridden WithDetailsAsync.
        context.Services.AddAbpDbContext<AICharacterDbContext>(options =>
        {
            options.AddRepository<QuaviNia.XTime.AICharacter.Character.CharacterSettings, QuaviNia.XTime.AICharacter.Character.CharacterSettingsRepository>();
            options.AddRepository<QuaviNia.XTime.AICharacter.Character.Characters, QuaviNia.XTime.AICharacter.Character.CharactersRepository>();
            options.AddRepository<QuaviNia.XTime.AICharacter.Character.CharacterCategories, QuaviNia.XTime.AICharacter.Character.CharacterCategoriesRepository>();
            options.AddRepository<QuaviNia.XTime.AICharacter.Character.Timbres, QuaviNia.XTime.AICharacter.Character.TimbresRepository>();

        });
    }
}
