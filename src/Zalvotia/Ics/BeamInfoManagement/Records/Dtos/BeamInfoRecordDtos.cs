/*
 * Holds a beam record in three forms: the full row the service returns, the create and update
 * input that the service's Validator checks, and the list filter. Every reference is the Guid id
 * of an item in one of the reference lists.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.BeamInfoManagement.Records.Dtos
{
    public class BeamInfoRecordDto
    {
        public Guid Id { get; set; }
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

    public class CreateUpdateBeamInfoRecordDto
    {
        [Required]
        public Guid ProjectId { get; set; }
        [Required]
        public Guid DesignUnitId { get; set; }
        [Required]
        public Guid ConstructionUnitId { get; set; }
        [Required]
        public Guid SupervisionUnitId { get; set; }
        /// <summary>
        /// For strings, Validator refuses null, empty and whitespace-only values, so Name, Size and
        /// Weight must hold text; Remark is the only optional field.
        /// </summary>
        [Required]
        public string Name { get; set; }
        [Required]
        public Guid BeamTypeId { get; set; }
        [Required]
        public string Size { get; set; }
        [Required]
        public string Weight { get; set; }
        [Required]
        public Guid ConcreteStrengthId { get; set; }
        public string Remark { get; set; }
    }

    /// <summary>
    /// Filter of the record list: ids match exactly, the name in part; a blank field filters nothing.
    /// </summary>
    public class GetBeamInfoRecordListInput
    {
        /// <summary>
        /// Nullable so that a missing or blank query value stays null and the matching WhereIf
        /// skips that filter.
        /// </summary>
        public Guid? ProjectId { get; set; }
        public Guid? DesignUnitId { get; set; }
        public Guid? ConstructionUnitId { get; set; }
        public Guid? SupervisionUnitId { get; set; }
        public string Name { get; set; }
        public Guid? BeamTypeId { get; set; }
        public Guid? ConcreteStrengthId { get; set; }
    }
}
