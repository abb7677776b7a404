using System;

namespace Zalvotia.Ics.BeamInfoManagement
{
    /// <summary>
    /// Base of the module's stored entities.
    /// </summary>
    public abstract class BeamInfoManagementEntity
    {
        public Guid Id { get; set; }
    }
}
