namespace Zalvotia.Ics.BeamInfoManagement.Infos
{
    /// <summary>
    /// A reference list item that beam info records point at.
    /// </summary>
    public abstract class InfoEntity : BeamInfoManagementEntity
    {
        public string Name { get; set; }
        public string Remark { get; set; }
    }

    public class ProjectInfo : InfoEntity { }

    public class BeamType : InfoEntity { }

    public class ConcreteStrength : InfoEntity { }

    public class DesignUnit : InfoEntity { }

    public class SupervisionUnit : InfoEntity { }

    public class ConstructionUnit : InfoEntity { }
}
