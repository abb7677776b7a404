/*
 * Shapes shared by all six reference lists: what a list returns, what create and update accept,
 * and the list filter. The empty subclasses only give each list its own types, so each list gets a
 * distinct service interface.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.BeamInfoManagement.Infos.Dtos
{
    public abstract class InfoDto
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Remark { get; set; }
    }

    public abstract class CreateUpdateInfoDto
    {
        /// <summary>
        /// The app service's Validator refuses a null, empty or whitespace-only name; Remark may be
        /// left out.
        /// </summary>
        [Required]
        public string Name { get; set; }
        public string Remark { get; set; }
    }

    /// <summary>
    /// Filter of a reference list: name and remark match in part; a blank field filters nothing.
    /// </summary>
    public class GetInfoListInput
    {
        public string Name { get; set; }
        public string Remark { get; set; }
    }

    public class ProjectInfoDto : InfoDto { }
    public class CreateUpdateProjectInfoDto : CreateUpdateInfoDto { }

    public class BeamTypeDto : InfoDto { }
    public class CreateUpdateBeamTypeDto : CreateUpdateInfoDto { }

    public class ConcreteStrengthDto : InfoDto { }
    public class CreateUpdateConcreteStrengthDto : CreateUpdateInfoDto { }

    public class DesignUnitDto : InfoDto { }
    public class CreateUpdateDesignUnitDto : CreateUpdateInfoDto { }

    public class SupervisionUnitDto : InfoDto { }
    public class CreateUpdateSupervisionUnitDto : CreateUpdateInfoDto { }

    public class ConstructionUnitDto : InfoDto { }
    public class CreateUpdateConstructionUnitDto : CreateUpdateInfoDto { }
}
