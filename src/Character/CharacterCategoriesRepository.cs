/*
 * Data access for CharacterCategories through IAICharacterDbContext. The base repository is
 * declared without a key type, which matches the composite CharacterId/CategoryId key set in the
 * model configuration.
 */
using QuaviNia.XTime.AICharacter.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Data;

namespace QuaviNia.XTime.AICharacter.Character
{
    public class CharacterCategoriesRepository : EfCoreRepository<IAICharacterDbContext, CharacterCategories>, ICharacterCategoriesRepository
    {
        public CharacterCategoriesRepository(IDbContextProvider<IAICharacterDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }

        /// <summary>
        /// Detail queries pass through IncludeDetails, so related-data loading for this entity is
        /// changed in one place.
        /// </summary>
        public override async Task<IQueryable<CharacterCategories>> WithDetailsAsync()
        {
            return (await GetQueryableAsync()).IncludeDetails();
        }
    }
}
