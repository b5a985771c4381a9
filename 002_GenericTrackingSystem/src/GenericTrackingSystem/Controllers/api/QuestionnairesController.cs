/*
 * Serves the questionnaire HTTP endpoints and delegates nearly all work to the injected
 * questionnaire and property services, passing along the logged-in person's id where a change is
 * recorded. The bulk upload reads a multipart request holding an Excel workbook and a
 * questionnaire id. It imports list properties from a second worksheet when one exists, then
 * creates one question per row of the main worksheet. Finally it saves a questionnaire-type
 * property named after the uploaded file. Properties are imported before questions so that each
 * question row can resolve its property by name.
 */
using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Services;
using GenericTrackingSystem.Utilities;
using System.Web.Http;
using System;
using System.Linq;
using System.Net.Http;
using System.IO;
using System.Collections.Generic;
using OfficeOpenXml;
using QuareRio.Repository.Domain;
using Microsoft.Ajax.Utilities;

namespace GenericTrackingSystem.Controllers.api
{
   
    /// <summary>
    /// The base class supplies the logged-in person lookups that every action here relies on.
    /// </summary>
    public class QuestionnairesController : ApiBaseController
    {
        /// <summary>
        /// These services are injected once per controller and shared by all the actions and by the
        /// import helper.
        /// </summary>
        private readonly IPeopleService _peopleService;
        private readonly IQuestionnairesService _questionnaireService;
        private readonly IPropService _propService;
        public QuestionnairesController(
            IPeopleService peopleService,
            IQuestionnairesService questionnairesService,
            IPropService propService
        ) : base(peopleService)
        {
            _peopleService = peopleService;
            _questionnaireService = questionnairesService;
            _propService = propService;
        }
        /// <summary>
        /// Returns the questionnaire for one application section, filtered for grantees and wrapped
        /// in a DataResponse, while the admin endpoints return their view models unwrapped.
        /// </summary>
        [Route("api/questionnaires/getQuestionnaireData")]
        [HttpGet]
        [GeneralAccessControl]
        public IHttpActionResult GetQuestionnaireData(int propId, int appId, int? tabDetailId, int sectionId)
        {
            var loggedInUser = GetLoggedInPeople();
            var viewModel = this._questionnaireService.GetApplicationQuestionnaireViewModel(propId, appId, loggedInUser, tabDetailId, sectionId);
            //apply special rules for grantees
            if (this._peopleService.IsUserGrantee(loggedInUser))
            {
                // A group whose IsQuestionGroupVisible is null counts as hidden, because
                // GetValueOrDefault yields false.
                viewModel.Groups = viewModel.Groups.Where(g => g.IsQuestionGroupVisible.GetValueOrDefault()).ToList();
            }
            return Ok(new DataResponse<ApplicationQuestionnaireViewModel>(viewModel));
        }
        [HttpGet]
        [Route("api/questionnaires/GetQuestionnaireAdminViewModel")]
        [GeneralAccessControl(RoleLevel = "System Admin")]
        public IHttpActionResult GetQuestionnaireAdminViewModel()
        {
            // Calling .Value on an empty nullable throws, so this action requires a logged-in
            // person id; the other admin actions that read the id have the same precondition.
            var peopleId = GetLoggedInPeopleId().Value;
            var viewModel = _questionnaireService.GetQuestionnaireAdminViewModel(peopleId);
            return Ok(viewModel);
        }
        /// <summary>
        /// Looks up the values for one question and returns the service result unchanged.
        /// </summary>
        [HttpGet]
        [Route("api/questionnaires/GetTrigerQuestionValues")]
        [GeneralAccessControl(RoleLevel = "System Admin")]
        public IHttpActionResult GetTrigerQuestionValues(int questionId)
        {
            return Ok(_questionnaireService.GetTrigerQuestionValues(questionId));
        }
        /// <summary>
        /// The saving person's id is passed along with the DTO.
        /// </summary>
        [HttpPost]
        [Route("api/questionnaires/SaveQuestionnaire")]
        [GeneralAccessControl(RoleLevel = "System Admin")]
        public IHttpActionResult SaveQuestionnaire([FromBody]QuestionnaireDTO questionnaire)
        {
            var peopleId = GetLoggedInPeopleId().Value;
            _questionnaireService.SaveQuestionnaire(questionnaire, peopleId);
            return Ok(); ;
        }



        [HttpDelete]
        [Route("api/questionnaires/DeleteQuestionnaire")]
        [GeneralAccessControl(RoleLevel = "System Admin")]
        public IHttpActionResult DeleteQuestionnaire(int questionnaireId)
        {
            var peopleId = GetLoggedInPeopleId().Value;
            _questionnaireService.DeleteQuestionnaire(questionnaireId, peopleId);
            return Ok(); ;
        }

        /// <summary>
        /// Returns the property view model for a single questionnaire.
        /// </summary>
        [HttpGet]
        [Route("api/questionnaires/GetQuestionPropViewModel")]
        [GeneralAccessControl(RoleLevel = "System Admin")]
        public IHttpActionResult GetQuestionPropViewModel(int questionnaireId)
        {
            var viewModel = _questionnaireService.GetQuestionPropViewModel(questionnaireId);
            return Ok(viewModel);
        }

        /// <summary>
        /// When elementTypeId is omitted, null is passed to the service.
        /// </summary>
        [HttpGet]
        [Route("api/questionnaires/GetQuestionnaireViewModel")]
        [GeneralAccessControl(RoleLevel = "System Admin")]
        public IHttpActionResult GetQuestionnaireViewModel(int questionnaireId, int? elementTypeId = null)
        {
            var viewModel = _questionnaireService.GetQuestionnaireViewModel(questionnaireId, elementTypeId);
            return Ok(viewModel);
        }

        /// <summary>
        /// UploadQuestions also calls this action directly once per spreadsheet row, so each call
        /// reads the logged-in id again.
        /// </summary>
        [HttpPost]
        [Route("api/questionnaires/SaveQuestionProp")]
        [GeneralAccessControl(RoleLevel = "System Admin")]
        public IHttpActionResult SaveQuestionProp(QuestionPropDTO questionProp)
        {
            var peopleId = GetLoggedInPeopleId().Value;
            _questionnaireService.SaveQuestionProp(questionProp, peopleId);
            return Ok();
        }

        /// <summary>
        /// Returns whatever view model the service builds after adding the validation profile.
        /// </summary>
        [HttpPost]
        [Route("api/questionnaires/AddQuestionnairePersonProfile")]
        [GeneralAccessControl(RoleLevel = "System Admin")]
        public IHttpActionResult AddQuestionnairePersonProfile(QuestionnaireValidationProfileDTO validationPersonProfile)
        {
            var peopleId = GetLoggedInPeopleId().Value;
            var viewModel = _questionnaireService.AddQuestionnaireValidationProfile(validationPersonProfile, peopleId);
            return Ok(viewModel);
        }

        /// <summary>
        /// Each row from 2 onward (row 1 is a header) holds an element type name in column 1, a
        /// property name in column 2 and list option texts from column 3 onward.
        /// </summary>
        private void ImportProperties(ExcelWorksheet ws)
        {
            var peopleId = GetLoggedInPeopleId().Value;
            for (int row = 2; row <= ws.Dimension.Rows; row++)
            {
                //import list and dd's
                var elementName = ws.Cells[row, 1].Text;
                var propName = ws.Cells[row, 2].Text;

                // FirstOrDefault gives 0 when no list has this short name.
                var propListId = _propService.GetPropListsAsQuerable().Where(x => x.ShortName == propName).Select(x => x.PropListId).FirstOrDefault();
                _propService.SavePropList(new PropListDTO { PropListId = propListId, ShortName = propName, Active = true }, peopleId);

                // The list is queried again after saving so that a newly created list's id is
                // picked up for the values and the property.
                propListId = _propService.GetPropListsAsQuerable().Where(x => x.ShortName == propName).Select(x => x.PropListId).FirstOrDefault();

                // Reading stops only when the current cell and the next cell are both blank, so a
                // single blank between options is kept as an empty option. Example: C="Yes", D="",
                // E="No", F="", G="" gives "Yes"(0), ""(1) and "No"(2), then stops at F.
                var col = 3;
                var listValues = new List<PropListValueDTO>();
                while (true)
                {
                    var cellVal = ws.Cells[row, col].Text;
                    if (!(cellVal.IsNullOrWhiteSpace() && ws.Cells[row, col + 1].Text.IsNullOrWhiteSpace()))
                    {
                        // DBValue and DisplayOrder are both the zero-based position of the option
                        // after column 3.
                        listValues.Add(new PropListValueDTO
                        {
                            PropListId = propListId,
                            DBValue = (col - 3).ToString(),
                            DisplayValue = cellVal,
                            DisplayOrder = (col - 3),
                            Active = true
                        });

                        col++;
                        continue;
                    }
                    break;
                }
                _propService.SavePropListValues(propListId, listValues, peopleId, false);

                //import properties
                var propId = _propService.GetPropIdFromName(propName);
                // The element type is parsed from the column 1 text with spaces removed, so "File
                // Uploader" must match an enum member named FileUploader. Enum.Parse throws on an
                // unknown name, and the catch in UploadQuestions reports that as the response
                // message.
                _propService.SaveProp(new PropDTO
                {
                    PropId = propId,
                    ShortName = propName,
                    Description = propName,
                    DataTypeId = (int)Constants.DataTypeEnum.Text,
                    ElementTypeID = (int)Enum.Parse(typeof(Constants.ElementTypeEnum), elementName.Replace(" ", "")),
                    IsDeletable = true,
                    IsMultiValue = (elementName == "CheckboxList" || elementName == "File Uploader"),
                    PropListId = propListId,
                    ListOrientation = "Vertical"
                }, peopleId);
            }
        }

        /// <summary>
        /// Every outcome returns 200 OK with a MessageResponse: "ok" on success, a validation
        /// message on an early return, or the exception text.
        /// </summary>
        [HttpPost]
        [Route("api/questionnaires/UploadQuestions")]
        [GeneralAccessControl(RoleLevel = "System Admin")]
        public IHttpActionResult UploadQuestions()
        {
            string msg = "ok";
            try
            {
                // The multipart body is buffered in memory and read synchronously.
                var provider = new MultipartMemoryStreamProvider();
                Request.Content.ReadAsMultipartAsync(provider).Wait();
                // Part 0 must be the file and part 1 the questionnaire id as text; a missing part
                // throws, which the catch reports.
                var file = provider.Contents[0];

                if (file == null)
                    return Ok(new MessageResponse<string>("File not found"));
                
                Stream fileBytes = file.ReadAsStreamAsync().Result;
                var excel = new ExcelPackage(fileBytes);
                // The property sheet is imported first so that the column 6 lookups below can find
                // newly defined properties.
                if (excel.Workbook.Worksheets.Count > 1)
                    ImportProperties(excel.Workbook.Worksheets[2]);
                

                var ws = excel.Workbook.Worksheets[1];
                var questionnaireId = Convert.ToInt32(provider.Contents[1].ReadAsStringAsync().Result);
                // Groups are loaded so that the group order numbers in column 2 can be mapped to
                // group ids.
                var questionGroups= this._questionnaireService.GetQuestionnaireGroups(questionnaireId);
                if (ws.Dimension.Columns < 8)
                    return Ok(new MessageResponse<string>("Spreadsheet contains incorrect number of columns"));
                for (int row = 2; row <= ws.Dimension.Rows; row++)
                {
                    var questionText = ws.Cells[row, 1].Text;
                    // Convert.ToInt32 throws FormatException on blank or non-numeric group or
                    // order cells, so the whole upload stops with that message.
                    var group  = Convert.ToInt32(ws.Cells[row, 2].Text);
                    var orderSel = Convert.ToInt32(ws.Cells[row, 3].Text);
                    var required = ws.Cells[row, 4].Text;
                    var applicableCode = ws.Cells[row, 5].Text;
                    var propName = ws.Cells[row, 6].Text;
                    var triggerQuestionSel = ws.Cells[row, 7].Text;
                    var triggerOptionVal = ws.Cells[row, 8].Text;
                    var questionLabel = ws.Cells[row, 9].Text;
                    var questionProp = new QuestionPropDTO();
                    questionProp.QuestionText = questionText;
                    //find actual group id
                    questionProp.QuestionGroupId = questionGroups.Where(x=>x.QuestionGroupOrder  == group).Select(x => x.QuestionGroupId).FirstOrDefault();
                    questionProp.QuestionGroupOrder = group;
                    questionProp.DisplayOrder = orderSel;
                    // Only the exact text "1" marks a question as required.
                    questionProp.IsRequired = (required == "1" ? true : false);
                    questionProp.ApplicableCode = applicableCode;
                    questionProp.QuestionPropId = 0;
                    questionProp.QuestionnaireId = questionnaireId;
                    questionProp.PropId = _propService.GetPropIdFromName(propName);
                    questionProp.QuestionLabel = questionLabel;
                    // An early return leaves earlier rows and imported properties saved, because
                    // each row is saved before the next one is read.
                    if (questionProp.PropId == 0)
                        return Ok(new MessageResponse<string>("Cannot find propertyId for property named " + propName));

                    var questionRule = new QuestionRuleDTO();
                    //validate trigger
                    if(triggerQuestionSel.Length > 0 && triggerOptionVal.Length > 0)
                    {
                        //find questionid
                        var questionId = _questionnaireService.GetQuestionIdFromGroupAndOrder(questionProp.QuestionGroupId, Convert.ToInt32(triggerQuestionSel)).GetValueOrDefault();
                        if (questionId == 0)
                            return Ok(new MessageResponse<string>(String.Format("Cannot find questionId for QuestionGroupId:{0} and orderSel:{1}", questionProp.QuestionGroupId, triggerQuestionSel)));
                        // One trigger question and value drive both the required rule and the
                        // visibility rule.
                        questionRule.RequiredTriggerQuestionId = questionRule.VisibleTriggerQuestionId = questionId;
                        //find propid
                        var propId = _questionnaireService.GetPropIdFromQuestionId(questionId);
                        if (propId == 0)
                            return Ok(new MessageResponse<string>(String.Format("Cannot find propId for questionId:{0}", questionId)));
                        // The option's display text is translated to its stored value and falls
                        // back to the raw text when no match is returned. For example, the option
                        // "No" at column E above was stored with DBValue "2".
                        var displayVal = _questionnaireService.GetDbValueFromPropIdAndDisplayValue(propId, triggerOptionVal);
                        if(displayVal == null || displayVal.Length == 0)
                            displayVal = triggerOptionVal;
                        questionRule.RequiredTriggerValue = questionRule.VisibleTriggerValue = displayVal;
                    }
                    questionProp.QuestionRule = questionRule;
                    // The row is saved through the action method, so the saved question can be
                    // found by later trigger lookups.
                    SaveQuestionProp(questionProp);
                    //re-query question groups so new question can be evaluted as reference for upcoming triggers
                    questionGroups = this._questionnaireService.GetQuestionnaireGroups(questionnaireId);
                }

                // The questionnaire name is the uploaded file name without quotes or extension, so
                // "Intake Form.xlsx" gives "Intake Form".
                var questionnaireName = System.IO.Path.GetFileNameWithoutExtension(file.Headers.ContentDisposition.FileName.Replace("\"",""));
                var questionnairePropId = _propService.GetPropIdFromName(questionnaireName);
                int initialQuestion;
                // The initial question number is the first space-separated word of cell A1. A
                // header of "5 Question" gives 5, and any non-numeric word gives 1.
                if (!Int32.TryParse(ws.Cells[1, 1].Text.Split(new[] { ' ' })[0], out initialQuestion))
                    initialQuestion = 1;

                // The questionnaire is saved as a property of Questionnaire element type that
                // links to questionnaireId.
                _propService.SaveProp(new PropDTO
                {
                    PropId = questionnairePropId,
                    ShortName = questionnaireName,
                    Description = questionnaireName,
                    DataTypeId = (int)Constants.DataTypeEnum.Text,
                    ElementTypeID = (int)Constants.ElementTypeEnum.Questionnaire,
                    QuestionnaireId = questionnaireId,
                    InitialQuestionNumber = initialQuestion
                }, GetLoggedInPeopleId().Value);
            }
            catch (Exception ex)
            {
                // Any exception is turned into its message text and is not returned as an error
                // status.
                msg = ex.Message;
            }


            return Ok(new MessageResponse<string>(msg));
        }

        [HttpDelete]
        [Route("api/questionnaires/DeleteQuestionnairePersonProfile")]
        [GeneralAccessControl(RoleLevel = "System Admin")]
        public IHttpActionResult DeleteQuestionnairePersonProfile(int questionnaireValidationProfileId)
        {
            // Returns the view model that the service produces after removing the profile.
            var peopleId = GetLoggedInPeopleId().Value;
            var viewModel = _questionnaireService.DeleteQuestionnaireValidationProfile(questionnaireValidationProfileId, peopleId);
            return Ok(viewModel);
        }

        [HttpDelete]
        [Route("api/questionnaires/DeleteQuestionProp")]
        [GeneralAccessControl(RoleLevel = "System Admin")]
        public IHttpActionResult DeleteQuestionProp(int questionPropId)
        {
            // Unlike the other deletes, this one passes no person id and returns the service
            // result as it is.
            var result = this._questionnaireService.DeleteQuestionProp(questionPropId);
            return Ok(result);

        }

    }
}
