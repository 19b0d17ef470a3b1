// Stand-in for the Azure Mobile Services client, which no registry here serves. The scoreboard
// server is a game's server and is not rebuilt: each table keeps copies of its rows in memory for
// the life of the process. The server is reached over the network: with the phone offline a query
// fails. Only the members that the app calls are here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using Plugin.Connectivity;

namespace Microsoft.WindowsAzure.MobileServices
{
    public class MobileServiceClient
    {
        static readonly Dictionary<string, object> Tables = new Dictionary<string, object>();

        /// <summary>
        /// The tables are in this process, so the service address is not used.
        /// </summary>
        public MobileServiceClient(string mobileAppUri)
        {
        }

        public IMobileServiceTable<T> GetTable<T>()
        {
            lock (Tables)
            {
                object table;
                if (!Tables.TryGetValue(typeof(T).Name, out table))
                {
                    table = new MemoryTable<T>();
                    Tables.Add(typeof(T).Name, table);
                }
                return (IMobileServiceTable<T>)table;
            }
        }
    }

    public interface IMobileServiceTable<T>
    {
        IMobileServiceTableQuery<T> Where(Expression<Func<T, bool>> predicate);
        Task InsertAsync(T instance);
        Task UpdateAsync(T instance);
    }

    public interface IMobileServiceTableQuery<T>
    {
        IMobileServiceTableQuery<T> OrderByDescending<TKey>(Expression<Func<T, TKey>> keySelector);
        Task<List<T>> ToListAsync();
    }

    /// <summary>
    /// The app only declares a field of this type.
    /// </summary>
    public class MobileServiceCollection<TTable, TCol>
    {
    }

    public class MobileServiceInvalidOperationException : InvalidOperationException
    {
        public MobileServiceInvalidOperationException(string message) : base(message)
        {
        }
    }

    class MemoryTable<T> : IMobileServiceTable<T>
    {
        static readonly PropertyInfo IdProperty = typeof(T).GetRuntimeProperty("Id");
        static readonly MethodInfo CloneMethod = typeof(object).GetTypeInfo().GetDeclaredMethod("MemberwiseClone");
        readonly List<T> _rows = new List<T>();

        public IMobileServiceTableQuery<T> Where(Expression<Func<T, bool>> predicate)
        {
            lock (_rows)
            {
                return new MemoryQuery<T>(_rows.Where(predicate.Compile()).Select(Copy).ToList());
            }
        }

        public Task InsertAsync(T instance)
        {
            lock (_rows)
            {
                var id = (string)IdProperty.GetValue(instance);
                if (id == null)
                {
                    IdProperty.SetValue(instance, Guid.NewGuid().ToString("N"));
                }
                else if (IndexOf(id) >= 0)
                {
                    return Task.FromException(new MobileServiceInvalidOperationException("Conflict: a row with id " + id + " already exists."));
                }
                _rows.Add(Copy(instance));
                return Task.CompletedTask;
            }
        }

        public Task UpdateAsync(T instance)
        {
            lock (_rows)
            {
                var index = IndexOf((string)IdProperty.GetValue(instance));
                if (index < 0)
                {
                    return Task.FromException(new MobileServiceInvalidOperationException("Not found: the row to update does not exist."));
                }
                _rows[index] = Copy(instance);
                return Task.CompletedTask;
            }
        }

        int IndexOf(string id)
        {
            return id == null ? -1 : _rows.FindIndex(x => id == (string)IdProperty.GetValue(x));
        }

        static T Copy(T row)
        {
            return (T)CloneMethod.Invoke(row, null);
        }
    }

    class MemoryQuery<T> : IMobileServiceTableQuery<T>
    {
        readonly IEnumerable<T> _rows;

        public MemoryQuery(IEnumerable<T> rows)
        {
            _rows = rows;
        }

        public IMobileServiceTableQuery<T> OrderByDescending<TKey>(Expression<Func<T, TKey>> keySelector)
        {
            return new MemoryQuery<T>(_rows.OrderByDescending(keySelector.Compile()));
        }

        public Task<List<T>> ToListAsync()
        {
            if (!CrossConnectivity.Current.IsConnected)
                return Task.FromException<List<T>>(new HttpRequestException("No network: the scoreboard query failed."));
            return Task.FromResult(_rows.ToList());
        }
    }
}
