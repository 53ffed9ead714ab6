/*
 * Contract for entities exposing their labels as a settable LabelsObj list.
 */
using System.Collections.Generic;

namespace GALREVAN.Framework.Entities.Interfaces
{
    public interface ILabelObjectsEntity
    {
        List<LabelsObj> LabelsObjs { get; set; }
    }
}
