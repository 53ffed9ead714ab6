/*
 * Exposes a read-only Guid key, which PmBaseEntity implements with a settable property.
 */
using System;

namespace GALREVAN.ProjectManagement.Entities.Interfaces
{
    public interface IPmIdEntity
    {
        Guid Id { get; }
    }
}
