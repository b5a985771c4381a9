/*
 * Declares the contract for sections: DTO reads over the Section entity, person-section links,
 * admin and edit view models, and changes to the prop formats laid out in a section's rows. The
 * ordering overloads take a function over IQueryable<Section> yet return DTOs, so ordering is
 * expressed on the entity. Row inserts, moves and deletes take the acting PeopleDTO, while prop
 * format saves take only a person id and return a GenericResponse.
 */
using QuareRio.Repository.Domain;
using GenericTrackingSystem.Repository.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GenericTrackingSystem.Services
{
    public interface ISectionService
    {
        SectionDTO GetById(int sectionId);
        List<SectionDTO> GetSectionList();
        IQueryable<SectionDTO> GetSectionsByProgramId(int programId);
        /// <summary>
        /// A call with no arguments binds to the parameterless GetAll below rather than to this
        /// overload; the same holds for the two GetAllAsQueryable overloads.
        /// </summary>
        IEnumerable<SectionDTO> GetAll(Func<IQueryable<Section>, IOrderedQueryable<Section>> orderBy = null, int? limit = null);
        IEnumerable<SectionDTO> GetAll();
        IQueryable<SectionDTO> GetAllAsQueryable();
        IQueryable<SectionDTO> GetAllAsQueryable(Func<IQueryable<Section>, IOrderedQueryable<Section>> orderBy = null, int? limit = null);
        SectionDTO Add(SectionDTO entity);
        void Update(SectionDTO entity);
        IQueryable<PersonSectionDTO> GetAllPersonSectionAsQueryable();
        void DeleteRange(IEnumerable<PersonSectionDTO> entities);
        PersonSectionDTO Add(PersonSectionDTO entity);
        SectionAdminViewModel GetSectionAdminViewModel(PeopleDTO people);
        void SaveSection(SectionDTO section, int peopleId);
        void DeleteSection(int sectionId, PeopleDTO people);
        /// <summary>
        /// Both ids are plain ints, so swapping them still compiles; the first is the source
        /// section and the second the target.
        /// </summary>
        void CloneSection(int fromSectionId, int toSectionId, PeopleDTO people);
        PropConfigAdminModel GetSectionPropConfigViewModel(int sectionId);

        void Dispose();

        /// <summary>
        /// sectionId is required, while propFormatId and elementTypeId are nullable.
        /// </summary>
        EditPropConfigViewModel GetEditPropFormatViewModel(int sectionId, int? propFormatId, int?elementTypeId);

        GenericTrackingSystem.Repository.Model.Response.GenericResponse SavePropFormat(SavePropConfigDTO savePropConfig, int peopleId);

        void DeletePropFormat(int propFormatId);

        List<PropDTO> GetSectionProps(int sectionId);

        void InsertPropFormatRow(InsertPropFormatRowDTO insertPropFormatRow, PeopleDTO people);

        void MovePropFormatRow(MovePropFormatRowDTO movePropFormatRow, PeopleDTO people);

        void DeletePropFormatRow(DeletePropFormatRowDTO deletePropFormatRow, PeopleDTO people);
        List<string> FixSectionInColumnConfigurations();
    }
}
