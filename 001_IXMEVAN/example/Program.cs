/*
 * Runs one pass of insert, query, rename and delete of stores through a single data context. It
 * calls SubmitChanges after each step, so the ids assigned on the first submit can be printed and
 * used for the later lookup.
 */
using System;
using System.Linq;
using Stubs;

namespace IXMEVAN
{
    /// <summary>
    /// Inserts two stores, lists the stores of a country, changes one and deletes one, through
    /// IXMEVANDataContext on the local PostgreSQL (connection string as the first argument).
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            string connection = args.Length > 0 ? args[0] : "Host=127.0.0.1;Port=55432;Database=ixmevan;Username=postgres";
            // The country is fixed, so stores left by earlier runs stay under 900 and also show up
            // in both listings.
            const int country = 900;
            using (var context = new IXMEVANDataContext(new PgLinqConnection(connection)))
            {
                var first = new Store { IdCountry = country, Name = "North", JDACode = "J1" };
                var second = new Store { IdCountry = country, Name = "South", JDACode = "J2" };
                context.Stores.InsertOnSubmit(first);
                context.Stores.InsertOnSubmit(second);
                context.SubmitChanges();
                Console.WriteLine("Inserted stores {0} and {1}", first.IdStore, second.IdStore);

                foreach (Store store in context.Stores.Where(s => s.IdCountry == country))
                    Console.WriteLine("Store {0}: {1} ({2})", store.IdStore, store.Name, store.JDACode);

                // First throws if no store matches. The store just inserted should match, and the
                // next SubmitChanges writes the new Name.
                Store changed = context.Stores.First(s => s.IdStore == first.IdStore);
                changed.Name = "North-East";
                context.SubmitChanges();
                Console.WriteLine("Changed store {0} to {1}", changed.IdStore, changed.Name);

                context.Stores.DeleteOnSubmit(second);
                context.SubmitChanges();
                Console.WriteLine("Deleted store {0}; stores of country {1} now: {2}", second.IdStore, country,
                    string.Join(", ", context.Stores.Where(s => s.IdCountry == country).Select(s => s.Name)));
            }
        }
    }
}
