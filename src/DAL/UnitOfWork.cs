/*
 * Concrete unit of work holding one brand repository, created with the object.
 */
using Divisima.DAL.Entities;
using Divisima.DAL.Interfaces;
using Divisima.DAL.Repositories;

namespace Divisima.DAL.UnitOfWork;

public class UnitOfWork : IUnitOfWork
{
    public Repository<Brand> BrandRepository { get; } = new();
}
