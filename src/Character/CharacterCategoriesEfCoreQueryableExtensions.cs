/*
 * Supplies the eager-loading hook for CharacterCategories queries; both branches return the
 * queryable unchanged, so no Include calls are added.
 */
using Microsoft.EntityFrameworkCore;
using System.Linq;
namespace QuaviNia.XTime.AICharacter.Character
{
    public static class CharacterCategoriesEfCoreQueryableExtensions
    {
        public static IQueryable<CharacterCategories> IncludeDetails(this IQueryable<CharacterCategories> queryable, bool include = true)
        {
            if (!include)
            {
                return queryable;
            }

            return queryable;
        }
    }
}
