/*
 * Repository for Timbres rows keyed by Guid. It works against IAICharacterDbContext, which ABP's
 * provider resolves per unit of work.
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
    public class TimbresRepository : EfCoreRepository<IAICharacterDbContext, Timbres, Guid>, ITimbresRepository
    {
        public TimbresRepository(IDbContextProvider<IAICharacterDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }

        /// <summary>
        /// Overrides the detail query so WithDetails lookups apply the Timbres IncludeDetails
        /// extension.
        /// </summary>
        public override async Task<IQueryable<Timbres>> WithDetailsAsync()
        {
            return (await GetQueryableAsync()).IncludeDetails();
        }
    }
}
