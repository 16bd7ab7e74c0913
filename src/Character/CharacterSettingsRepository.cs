/*
 * Repository for CharacterSettings rows keyed by Guid. It reads and writes through the context
 * that ABP's IDbContextProvider supplies for the current unit of work.
 */
using QuaviNia.XTime.AICharacter.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Data;
using Volo.Abp.Domain.Repositories;
using System;

namespace QuaviNia.XTime.AICharacter.Character
{
    public class CharacterSettingsRepository : EfCoreRepository<IAICharacterDbContext, CharacterSettings, Guid>, ICharacterSettingsRepository
    {
        public CharacterSettingsRepository(IDbContextProvider<IAICharacterDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }

        /// <summary>
        /// Overrides the base detail query so WithDetails lookups apply the IncludeDetails
        /// extension from this namespace.
        /// </summary>
        public override async Task<IQueryable<CharacterSettings>> WithDetailsAsync()
        {
            return (await GetQueryableAsync()).IncludeDetails();
        }
    }
}
