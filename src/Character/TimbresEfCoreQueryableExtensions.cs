/*
 * Eager-loading hook for Timbres queries; either branch hands back the queryable without adding
 * Include calls.
 */
using Microsoft.EntityFrameworkCore;
using System.Linq;
namespace QuaviNia.XTime.AICharacter.Character
{
    public static class TimbresEfCoreQueryableExtensions
    {
        public static IQueryable<Timbres> IncludeDetails(this IQueryable<Timbres> queryable, bool include = true)
        {
            if (!include)
            {
                return queryable;
            }

            return queryable;
        }
    }
}
