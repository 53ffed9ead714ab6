/*
 * Contract for entities exposing a nullable Guid ParentId that may be unset.
 */
using System;

namespace GALREVAN.Framework.Entities.Interfaces
{
    public interface IParentChildEntity
    {
        Guid? ParentId { get; set; }
    }
}
