/*
 * ABP module for the domain layer, adding no services of its own.
 */
using Volo.Abp.Modularity;

namespace QuaviNia.XTime.AICharacter;

public class AICharacterDomainModule : AbpModule
{
}
