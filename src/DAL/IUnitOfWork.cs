/*
 * Exposes the repositories through one interface, with a shared static instance built from
 * UnitOfWork.
 */
using Divisima.DAL.Entities;
using Divisima.DAL.Repositories;

namespace Divisima.DAL.Interfaces;

public interface IUnitOfWork
{
    static IUnitOfWork XRepositories { get; } = new UnitOfWork.UnitOfWork();

    Repository<Brand> BrandRepository { get; }
}
