/*
 * Generic data access in which every call opens and disposes its own context, so listed entities
 * come back detached.
 */
using Divisima.DAL.EntityFramework;

namespace Divisima.DAL.Repositories;

public class Repository<T> where T : class
{
    public List<T> List()
    {
        using var db = new DivisimaContext();
        return db.Set<T>().ToList();
    }

    public void Insert(T item) => Save(db => db.Add(item));

    public void Remove(T item) => Save(db => db.Remove(item));

    public void Update(T item) => Save(db => db.Update(item));

    /// <summary>
    /// Applies one change to a fresh context and commits it before that context is disposed.
    /// </summary>
    void Save(Action<DivisimaContext> change)
    {
        using var db = new DivisimaContext();
        change(db);
        db.SaveChanges();
    }
}
