using QuareRio.Repository.Domain;
using QuareRio.Repository.Interface;
using AutoMapper;
using GenericTrackingSystem.Repository.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace GenericTrackingSystem.Services
{
    /// <summary>
    /// Scores: a named score weighs list values of props (ScorePropListValue.ScoreValue per list
    /// value). SaveScore and DeleteScore commit with SaveChanges.
    /// </summary>
    public class ScoreService : IScoreService
    {
        private readonly IRepoUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;

        public ScoreService(IRepoUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        /// <summary>
        /// Does nothing: the unit of work is shared by every service of the request and is disposed
        /// with it by the container, not by one of its users.
        /// </summary>
        public void Dispose()
        {
        }

        #region Helpers
        private IQueryable<T> _Query<T>() where T : class
        {
            return _unitOfWork.GetRepository<T>().GetAsQueryable();
        }

        /// <summary>
        /// The number of distinct props each score weighs, by score id.
        /// </summary>
        private Dictionary<int, int> _GetPropCounts()
        {
            return _Query<ScorePropListValue>()
                .Select(v => new { v.ScoreId, v.PropId }).Distinct()
                .GroupBy(v => v.ScoreId).Select(g => new { ScoreId = g.Key, Count = g.Count() })
                .ToDictionary(g => g.ScoreId, g => g.Count);
        }

        /// <summary>
        /// Scores by short name with PropCount, with or without their list values.
        /// </summary>
        private List<ScoreDTO> _GetScores(bool withScorePropListValues)
        {
            // Read without tracking, so list values the context already holds are not fixed up
            // onto scores read without them.
            var repository = _unitOfWork.GetRepository<Score>();
            var scores = withScorePropListValues
                ? repository.GetAsNoTracking(null, q => q.OrderBy(s => s.ShortName), null, false, s => s.ScorePropListValues).ToList()
                : repository.GetAsNoTracking(null, q => q.OrderBy(s => s.ShortName)).ToList();
            var counts = _GetPropCounts();
            var result = _mapper.Map<List<ScoreDTO>>(scores);
            foreach (var score in result)
            {
                score.PropCount = counts.TryGetValue(score.ScoreId, out var count) ? count : 0;
            }
            return result;
        }

        /// <summary>
        /// The props that have a list (a PropListValueLU row) matching the filter, by short name,
        /// each with its list id, orientation and list values (inactive ones included, by display
        /// order). A value weighed in scoreValues carries that score id and weight.
        /// </summary>
        private List<PropDTO> _GetListProps(Expression<Func<PropListValueLU, bool>> filter, List<ScorePropListValue> scoreValues)
        {
            var links = _unitOfWork.GetRepository<PropListValueLU>().GetAsQueryable(filter, null, null, l => l.Prop).ToList()
                .GroupBy(l => l.PropId).Select(g => g.First()).ToList();
            var listIds = links.Select(l => l.PropListId).Distinct().ToList();
            var listValues = _Query<PropListValue>().Where(v => listIds.Contains(v.PropListId)).OrderBy(v => v.DisplayOrder).ToList();

            return links.OrderBy(l => l.Prop.ShortName).Select(link =>
            {
                var prop = _mapper.Map<PropDTO>(link.Prop);
                prop.PropListId = link.PropListId;
                prop.ListOrientation = link.ListOrientation;
                prop.PropListValues = listValues.Where(v => v.PropListId == link.PropListId).Select(v =>
                {
                    var value = _mapper.Map<PropListValueDTO>(v);
                    var weight = scoreValues.FirstOrDefault(w => w.PropId == link.PropId && w.PropListValueId == v.PropListValueId);
                    value.ScoreId = weight?.ScoreId;
                    value.ScoreValue = weight?.ScoreValue;
                    return value;
                }).ToList();
                return prop;
            }).ToList();
        }
        #endregion

        /// <summary>
        /// Every score by short name with PropCount (the props it weighs); its list values only
        /// when asked for. The query runs here; anything the caller adds runs in memory.
        /// </summary>
        public IQueryable<ScoreDTO> GetAllScoreAsQueryable(bool withScorePropListValues = false)
        {
            return _GetScores(withScorePropListValues).AsQueryable();
        }

        /// <summary>
        /// Every score list value, by id; anything the caller adds runs in memory.
        /// </summary>
        public IQueryable<ScorePropListValueDTO> GetAllScorePropListValueAsQueryable()
        {
            var result = _unitOfWork.GetRepository<ScorePropListValue>().GetAsQueryable(null, q => q.OrderBy(v => v.ScorePropListValueId)).ToList();
            return _mapper.Map<List<ScorePropListValueDTO>>(result).AsQueryable();
        }

        /// <summary>
        /// Every score by short name with PropCount, without list values.
        /// </summary>
        public ScoresAdminViewModel GetScoresAdminViewModel()
        {
            return new ScoresAdminViewModel { Scores = _GetScores(false) };
        }

        /// <summary>
        /// The score with its list values; ScoreProps are the props it weighs and AvailableProps
        /// the other props that have a list, each with its list values (those of ScoreProps carry
        /// the score's weights). A null id gives an empty new score with every list prop available;
        /// an unknown id gives null.
        /// </summary>
        public ScoreViewModel GetScoreViewModel(int? scoreId)
        {
            var values = new List<ScorePropListValue>();
            ScoreDTO score;
            if (scoreId == null)
            {
                score = new ScoreDTO { ScorePropListValues = new List<ScorePropListValueDTO>() };
            }
            else
            {
                var entity = _unitOfWork.GetRepository<Score>().GetAsQueryable(s => s.ScoreId == scoreId, null, null, s => s.ScorePropListValues).FirstOrDefault();
                if (entity == null) return null;
                values = entity.ScorePropListValues.OrderBy(v => v.ScorePropListValueId).ToList();
                score = _mapper.Map<ScoreDTO>(entity);
                score.PropCount = values.Select(v => v.PropId).Distinct().Count();
            }

            var propIds = values.Select(v => v.PropId).Distinct().ToList();
            return new ScoreViewModel
            {
                Score = score,
                ScorePropListValues = score.ScorePropListValues,
                ScoreProps = _GetListProps(l => propIds.Contains(l.PropId), values),
                AvailableProps = _GetListProps(l => !propIds.Contains(l.PropId), values)
            };
        }

        /// <summary>
        /// Adds the score when its ScoreId is 0, otherwise updates the stored one (short name,
        /// description and the prop showing it), replaces its list values with the given ones and
        /// commits. An unknown id throws.
        /// </summary>
        public void SaveScore(SaveScoreDTO saveScore)
        {
            if (saveScore?.Score == null) throw new ArgumentNullException(nameof(saveScore));
            var scores = _unitOfWork.GetRepository<Score>();
            var values = _unitOfWork.GetRepository<ScorePropListValue>();
            Score entity;
            if (saveScore.Score.ScoreId == 0)
            {
                entity = scores.Insert(new Score());
            }
            else
            {
                entity = scores.GetById(saveScore.Score.ScoreId);
                if (entity == null) throw new ArgumentException("Invalid id");
                var scoreId = entity.ScoreId;
                values.DeleteRange(values.GetAsQueryable(v => v.ScoreId == scoreId).ToList());
            }
            entity.ShortName = saveScore.Score.ShortName;
            entity.Description = saveScore.Score.Description;
            entity.PropId = saveScore.Score.PropId;
            foreach (var value in saveScore.ScorePropListValues ?? new List<ScorePropListValueDTO>())
            {
                values.Insert(new ScorePropListValue
                {
                    Score = entity,
                    PropId = value.PropId,
                    PropListValueId = value.PropListValueId,
                    ScoreValue = value.ScoreValue
                });
            }
            _unitOfWork.SaveChanges();
        }

        /// <summary>
        /// Deletes the score with its list values and commits. An unknown id throws.
        /// </summary>
        public void DeleteScore(int scoreId)
        {
            var entity = _unitOfWork.GetRepository<Score>().GetById(scoreId);
            if (entity == null) throw new ArgumentException("Invalid id");
            var values = _unitOfWork.GetRepository<ScorePropListValue>();
            values.DeleteRange(values.GetAsQueryable(v => v.ScoreId == scoreId).ToList());
            _unitOfWork.GetRepository<Score>().Delete(entity);
            _unitOfWork.SaveChanges();
        }
    }
}
