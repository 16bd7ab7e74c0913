/*
 * Repository for Characters keyed by Guid. It obtains its context from ABP's provider for the
 * active unit of work, and its detail queries are routed through IncludeDetails.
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
    public class CharactersRepository : EfCoreRepository<IAICharacterDbContext, Characters, Guid>, ICharactersRepository
    {
        public CharactersRepository(IDbContextProvider<IAICharacterDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }

        /// <summary>
        /// Every WithDetails lookup for Characters goes through this override, which defers to
        /// IncludeDetails.
        /// </summary>
        public override async Task<IQueryable<Characters>> WithDetailsAsync()
        {
            return (await GetQueryableAsync()).IncludeDetails();
        }
    }
}
