/*
 * Extension helpers for in-memory sequences, strings, MongoDB collections and claims principals,
 * gathered in one static partial class that keeps no shared state. The sequence and string helpers
 * pair, collect, batch and cut values by position. The Mongo helpers turn a lambda into a filter
 * and then run an aggregation into another collection, a single replace-or-insert, or an unordered
 * bulk replace-or-insert, each with an overload that takes a client session. The paging helpers
 * map a 1-based inclusive range onto Skip/Take, and the claim readers pull typed values from the
 * user, throwing when a claim is absent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using MongoDB.Driver;

namespace Privenex.ZaltanoMongo.DA
{
    public static partial class MetodosExtension
    {
        /// <summary>
        /// Every element of inner is kept. GroupJoin gathers its matching outer elements, and
        /// DefaultIfEmpty supplies a single default(U) when there are none, so an unmatched t
        /// yields (t, default) and a t with three matches yields three pairs.
        /// </summary>
        public static IEnumerable<(T, U)> LeftJoin<T, U, Key>(this IEnumerable<T> inner, IEnumerable<U> outer, Func<T, Key> innerKeySelector, Func<U, Key> outerKeySelector)
        {

            return inner

            .GroupJoin(outer, innerKeySelector, outerKeySelector, (t, us) =>

            {
                return (t, us.DefaultIfEmpty());
            })

            .SelectMany(v => v.Item2.Select(u => (v.t,u)));
        }
        /// <summary>
        /// A null source gives null rather than an empty set, and duplicates collapse under the
        /// default equality comparer.
        /// </summary>
        internal static HashSet<T> ToHashSet<T>(this IEnumerable<T> source)
        {
            if (source == null)
            {
                return null;
            }
            var hashSet = new HashSet<T>();
            foreach (var item in source)
            {
                hashSet.Add(item);
            }
            return hashSet;
        }
        /// <summary>
        /// Keeps at most length characters, so "abcdef" with 4 gives "abcd". A negative length
        /// makes Substring throw.
        /// </summary>
        public static string Truncate(this string str, int length)
        {
            if (str == null)
            {
                return null;
            }
            if (str.Length > length)
            {
                return str.Substring(0, length);
            }
            return str;
        }
        /// <summary>
        /// Because this is an iterator, the argument checks run on first enumeration, not at the
        /// call. For "abcdefg" with 3, the chunks are "abc", "def" and "g", and an empty string
        /// yields nothing.
        /// </summary>
        public static IEnumerable<string> SplitInParts(this string s, int partLength)
        {
            if (s == null)
            {
                throw new ArgumentNullException(nameof(s));
            }
            if (partLength <= 0)
            {
                throw new ArgumentException("Part length has to be positive.", nameof(partLength));
            }
            for (var i = 0; i < s.Length; i += partLength)
            {
                yield return s.Substring(i, Math.Min(partLength, s.Length - i));
            }
        }
        /// <summary>
        /// Seven items with partLength 3 give batches of 3, 3 and 1. Each batch is a new list, so
        /// earlier batches stay valid after later ones are produced, and an empty source yields no
        /// batch.
        /// </summary>
        public static IEnumerable<IEnumerable<T>> SplitInParts<T>(this IEnumerable<T> source, int partLength)
        {
            var group = new List<T>(partLength);
            foreach (var item in source)
            {
                group.Add(item);
                if (group.Count >= partLength)
                {
                    yield return group;
                    group = new List<T>(partLength);
                }
            }

            if (group.Any())
            {
                yield return group;
            }
        }
        public static void RemoveRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            // The items are copied first, so removing from a collection that items enumerates does
            // not break the loop. Each item removes one matching occurrence, and absent items are
            // ignored.
            foreach (var item in items.ToList())
            {
                collection.Remove(item);
            }
        }
        /// <summary>
        /// Removes length characters starting at index and puts replacement in their place, so
        /// "abcdef", 2, 2, "XY" gives "abXYef". A length of 0 is a plain insert.
        /// </summary>
        public static string Replace(this string str, int index, int length, string replacement)
        {
            StringBuilder b = new StringBuilder();
            b.Append(str.Substring(0, index));
            b.Append(replacement);
            b.Append(str.Substring(index + length));
            return b.ToString();
        }
        /// <summary>
        /// Skips the first index characters, then cuts at the first occurrence of search.
        /// "key=val;x", 4, ";" becomes "val;x" and then "val". If search is absent, the rest is
        /// returned.
        /// </summary>
        public static string SubstringUntilChar(this string str, int index, string search)
        {
            if (str == null)
            {
                return null;
            }
            if (index > 0)
            {
                str = str.Substring(index);
            }
            var pos = str.IndexOf(search);
            if (pos > -1)
            {
                str = str.Substring(0, pos);
            }
            return str;
        }

        /// <summary>
        /// Filters with $match and writes the result through $out using only the destination's
        /// collection name, so the output lands under that name in the source collection's
        /// database.
        /// </summary>
        internal static Task<IAsyncCursor<T>> CopyAsync<T>(this IMongoCollection <T> sourceMongoCollection, System.Linq.Expressions.Expression<Func<T, bool>> where, IMongoCollection<T> destinationMongoCollection, CancellationToken cancellation)
        {
            return sourceMongoCollection
                .Aggregate()
                .Match(Builders<T>.Filter.Where(where))
                .OutAsync(destinationMongoCollection.CollectionNamespace.CollectionName, cancellation);
        }
        /// <summary>
        /// IsUpsert inserts replacement when nothing matches. ReturnDocument.After returns the
        /// stored document, rather than the earlier one, which would be null on insert.
        /// </summary>
        internal static Task<T> UpsertAsync<T>(this IMongoCollection<T> mongoCollection, System.Linq.Expressions.Expression<Func<T, bool>> where, T replacement, CancellationToken cancellation = default)
        {

            return mongoCollection.FindOneAndReplaceAsync(Builders<T>.Filter.Where(where), replacement, new FindOneAndReplaceOptions<T, T>() { IsUpsert = true, ReturnDocument = ReturnDocument.After }, cancellation);
        }
        internal static Task<T> UpsertAsync<T>(this IMongoCollection<T> mongoCollection, IClientSessionHandle session , System.Linq.Expressions.Expression<Func<T, bool>> where, T replacement, CancellationToken cancellation)
        {

            return mongoCollection.FindOneAndReplaceAsync(session, Builders<T>.Filter.Where(where), replacement, new FindOneAndReplaceOptions<T, T>() { IsUpsert = true, ReturnDocument = ReturnDocument.After }, cancellation);
        }

        internal static async Task BulkUpsertAsync<T>(this IMongoCollection<T> mongoCollection, Func<T, System.Linq.Expressions.Expression<Func<T, bool>>> exprBuilder, IEnumerable<T> replacements, CancellationToken cancellation)
        {
            // With empty input no bulk write is sent. Note that replacements is enumerated twice,
            // once here and once in the loop.
            if (replacements.Any())
            {
                var req = new List<WriteModel<T>>();
                foreach (var item in replacements)
                {
                    // exprBuilder builds a separate filter for each item, which decides which
                    // stored document that item replaces or whether it is inserted.
                    req.Add(new ReplaceOneModel<T>(Builders<T>.Filter.Where(exprBuilder(item)), item) { IsUpsert = true });
                }
                // With IsOrdered false the server carries on with the remaining writes after one
                // fails.
                var r = await mongoCollection.BulkWriteAsync(req, new BulkWriteOptions() { IsOrdered = false }, cancellation);

                if (!r.IsAcknowledged)
                {
                    throw new Exception("Error al hacer upsert");
                }
            }
        }
        internal static async Task BulkUpsertAsync<T>(this IMongoCollection<T> mongoCollection, IClientSessionHandle session, Func<T, System.Linq.Expressions.Expression<Func<T, bool>>> exprBuilder, IEnumerable<T> replacements, CancellationToken cancellation)
        {
            if (replacements.Any())
            {
                var req = new List<WriteModel<T>>();
                foreach (var item in replacements)
                {
                    req.Add(new ReplaceOneModel<T>(Builders<T>.Filter.Where(exprBuilder(item)), item) { IsUpsert = true });
                }
                // This is the same bulk replace-or-insert, but run inside the caller's session.
                var r = await mongoCollection.BulkWriteAsync(session, req, new BulkWriteOptions() { IsOrdered = false }, cancellation);

                if (!r.IsAcknowledged)
                {
                    throw new Exception("Error al hacer upsert");
                }
            }
        }

        /// <summary>
        /// Desde and Hasta are 1-based inclusive positions, so Desde 11 and Hasta 20 skip 10 items
        /// and take 10.
        /// </summary>
        public static IEnumerable<T> Paginado<T>(this IOrderedEnumerable<T> source, int Desde, int Hasta)
        {
            return source.Skip(Desde - 1).Take((Hasta - Desde) + 1);
        }
        internal static MongoDB.Driver.Linq.IMongoQueryable<T> Paginado<T>(this MongoDB.Driver.Linq.IOrderedMongoQueryable<T> query, int Desde, int Hasta)
        {
            // This is the same range arithmetic, but it is translated into the server query
            // instead of run in memory.
            return MongoDB.Driver.Linq.MongoQueryable.Take(MongoDB.Driver.Linq.MongoQueryable.Skip(query, Desde - 1), (Hasta - Desde) + 1);
        }

        public static string GetSessionId(this System.Security.Claims.ClaimsPrincipal User)
        {
            // First throws if the claim is missing.
            return User.Claims.First(c => c.Type == "SessionId").Value;
        }
        public static int GetNroClientePrivenex(this System.Security.Claims.ClaimsPrincipal User)
        {
            return int.Parse(User.Claims.First(c => c.Type == "NroClientePrivenex").Value);
        }
        public static int GetId(this System.Security.Claims.ClaimsPrincipal User)
        {
            // int.Parse throws on a non-numeric claim, and a parsed value of 0 is then rejected as
            // a missing user id.
            var Id = int.Parse(User.Claims.First(c => c.Type == System.Security.Claims.ClaimTypes.NameIdentifier).Value);

            if(Id == 0)
            {
                throw new Exception("Falta id usuario");
            }

            return Id;
        }
    }
}
