/*
 * Eager-loading hook for Characters queries; both branches currently return the queryable
 * untouched, adding no Include calls.
 */
using Microsoft.EntityFrameworkCore;
using System.Linq;
namespace QuaviNia.XTime.AICharacter.Character
{
    public static class CharactersEfCoreQueryableExtensions
    {
        public static IQueryable<Characters> IncludeDetails(this IQueryable<Characters> queryable, bool include = true)
        {
            if (!include)
            {
                return queryable;
            }

            return queryable;
        }
    }
}
