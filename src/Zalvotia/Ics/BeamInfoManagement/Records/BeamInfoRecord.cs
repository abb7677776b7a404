using System;

namespace Zalvotia.Ics.BeamInfoManagement.Records
{
    /// <summary>
    /// One beam, pointing at its project, units, beam type and concrete strength.
    /// </summary>
    public class BeamInfoRecord : BeamInfoManagementEntity
    {
        public Guid ProjectId { get; set; }
        public Guid DesignUnitId { get; set; }
        public Guid ConstructionUnitId { get; set; }
        public Guid SupervisionUnitId { get; set; }
        public string Name { get; set; }
        public Guid BeamTypeId { get; set; }
        public string Size { get; set; }
        public string Weight { get; set; }
        public Guid ConcreteStrengthId { get; set; }
        public string Remark { get; set; }
    }
}
